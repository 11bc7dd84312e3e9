/*
 * Checks LeftHandMove and RightHandMove on rigs from Rig.Build: each test feeds a string to
 * SetCoordinates, runs Update, then reads world positions, which add each bone's offset to its
 * parents'. Triples makes every entry distinct, so an expected position is the sum of entries down
 * the bone chain.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class HandMoveTests {
    /// <summary>
    /// count triples in SetCoordinates' format, entry i being (i + 1, 10 * (i + 1), 0).
    /// </summary>
    private static string Triples(int count) {
        // Triples(2) gives "1 10 0 2 20 0".
        return string.Join(" ", Enumerable.Range(1, count).Select(i => i + " " + (10 * i) + " 0"));
    }

    private static Vector3 At(List<Transform> bones, string name) {
        // Single throws on a missing or repeated name, so a misnamed bone fails the test.
        return bones.Single(bone => bone.name == name).position;
    }

    [Fact]
    public void LeftHandMovesHandAndEachFingerJointOnTopOfItsParents() {
        LeftHandMove script = new LeftHandMove();
        List<Transform> bones = Rig.Build(script, "l");
        script.SetCoordinates(Triples(9));
        script.Update();

        // Its parent stays at the origin while hand_l takes entry 0, so the hand's move does not
        // reach up the chain.
        Assert.Equal(new Vector3(0f, 0f, 0f), At(bones, "lowerarm3_l"));
        Assert.Equal(new Vector3(1f, 10f, 0f), At(bones, "hand_l"));
        // hand, then index1..3 by entries 6..8
        Assert.Equal(new Vector3(1f + 7f + 8f + 9f, 10f + 70f + 80f + 90f, 0f), At(bones, "index3_l"));
    }

    [Fact]
    public void RightHandMovesHandAndEachFingerJointOnTopOfItsParents() {
        RightHandMove script = new RightHandMove();
        List<Transform> bones = Rig.Build(script, "r");
        script.SetCoordinates(Triples(21));
        script.Update();

        Assert.Equal(new Vector3(1f, 10f, 0f), At(bones, "hand_r"));
        // hand, then pinky1..3 by entries 18..20
        Assert.Equal(new Vector3(1f + 19f + 20f + 21f, 10f + 190f + 200f + 210f, 0f), At(bones, "pinky3_r"));
    }

    [Fact]
    public void TrailingTokensOfAnIncompleteTripleAreDropped() {
        LeftHandMove script = new LeftHandMove();
        script.SetCoordinates("1 2 3 4 5");

        // Only "1 2 3" is a full triple; the array still has 22 entries, and unset ones read as
        // zero vectors.
        Assert.Equal(22, script.array.length);
        Assert.Equal(new Vector3(1f, 2f, 3f), (Vector3)script.array[0]);
        Assert.Equal(new Vector3(0f, 0f, 0f), (Vector3)script.array[1]);
    }

    [Fact]
    public void UpdateBeforeAnyCoordinatesMovesNothing() {
        LeftHandMove script = new LeftHandMove();
        List<Transform> bones = Rig.Build(script, "l");
        script.Update();

        Assert.All(bones, bone => Assert.Equal(new Vector3(0f, 0f, 0f), bone.position));
    }

    [Fact]
    public void StoredOffsetIsAppliedAgainEveryFrame() {
        LeftHandMove script = new LeftHandMove();
        List<Transform> bones = Rig.Build(script, "l");
        script.SetCoordinates("1 0 0");
        script.Update();
        script.Update();

        // Two frames give x 2, so each Update adds the offset again.
        Assert.Equal(new Vector3(2f, 0f, 0f), At(bones, "hand_l"));
    }
}
