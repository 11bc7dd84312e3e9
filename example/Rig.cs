using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds an arm rig with the bone names that LeftHandMove and RightHandMove look up, all bones
/// starting at the origin.
/// </summary>
public static class Rig {
    private static readonly string[] Arm = { "upperarm", "lowerarm1", "lowerarm2", "lowerarm3", "hand" };
    private static readonly string[] Fingers = { "index", "middle", "pinky", "ring", "thumb" };

    /// <summary>
    /// Builds the rig of one side ("l" or "r"), attaches script to its root and returns every
    /// bone, root first.
    /// </summary>
    public static List<Transform> Build(MonoBehaviour script, string side) {
        List<Transform> bones = new List<Transform> { new Transform("arm_" + side, null) };
        foreach (string name in Arm) {
            bones.Add(new Transform(name + "_" + side, bones[bones.Count - 1]));
        }
        Transform hand = bones[bones.Count - 1];
        foreach (string finger in Fingers) {
            Transform joint = hand;
            for (int i = 1; i <= 3; i++) {
                joint = new Transform(finger + i + "_" + side, joint);
                bones.Add(joint);
            }
        }
        script.transform = bones[0];
        return bones;
    }
}
