using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Does the engine's part: builds both arm rigs, hands the first argument to the left hand and the
/// second to the right, runs one frame and prints where every bone is.
/// </summary>
public static class Program {
    public static void Main(string[] args) {
        LeftHandMove left = new LeftHandMove();
        RightHandMove right = new RightHandMove();
        List<Transform> bones = Rig.Build(left, "l");
        bones.AddRange(Rig.Build(right, "r"));

        left.SetCoordinates(args[0]);
        right.SetCoordinates(args[1]);
        left.Update();
        right.Update();

        foreach (Transform bone in bones) {
            Console.WriteLine(bone.name + " " + bone.position);
        }
    }
}
