/*
 * Drives a left arm rig's hand and finger bones from text. SetCoordinates splits a space-separated
 * string into x y z triples and stores them as Vector3 offsets in the shared array. Update, run by
 * Unity each frame, finds the bone chain by child name and translates the hand and the three
 * joints of each finger by fixed slots of that array. Stored offsets are never cleared, so the
 * bones keep moving every frame until new values arrive.
 */
using System.Globalization;
using UnityEngine;

/// <summary>
/// Moves the bones of the attached left hand by the offsets passed to SetCoordinates.
/// </summary>
[System.Serializable]
public class LeftHandMove : MonoBehaviour {
    public int handPositionX;
    public int handPositionY;
    public int handPositionZ;

    public float Distance;

    /// <summary>
    /// Holds boxed Vector3 offsets, one per slot, read by Update and overwritten by SetCoordinates;
    /// slots a call does not reach keep their earlier values.
    /// </summary>
    public UnityScript.Lang.Array array;
    /// <summary>
    /// Token list from the most recent SetCoordinates call, replaced whole on each call.
    /// </summary>
    public UnityScript.Lang.Array strArray;

    public LeftHandMove() {
        // Starts all 22 slots as zero vectors so the Vector3 casts in Update work before any
        // SetCoordinates call, and the bones stay still until one arrives.
        array = new UnityScript.Lang.Array(new object[] {
                new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f),
                new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f),
                new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f),
                new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f),
                new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f),
                new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f)
            });
        strArray = new UnityScript.Lang.Array();
    }

    public void Start() {
    }

    // Update is called once per frame
    public void Update() {
        // Each bone is moved in world space by its stored offset
        Transform upperarm = transform.Find("upperarm_l");
        // Each Find starts from the bone found just before it, so the object needs this exact
        // child hierarchy; the upper and lower arm bones are only stepped through and never moved.
        Transform lowerarm1 = upperarm.Find("lowerarm1_l");
        Transform lowerarm2 = lowerarm1.Find("lowerarm2_l");
        Transform lowerarm3 = lowerarm2.Find("lowerarm3_l");
        Transform hand = lowerarm3.Find("hand_l");
        Transform index1 = hand.Find("index1_l");
        Transform middle1 = hand.Find("middle1_l");
        Transform pinky1 = hand.Find("pinky1_l");
        Transform ring1 = hand.Find("ring1_l");
        Transform thumb1 = hand.Find("thumb1_l");
        Transform index2 = index1.Find("index2_l");
        Transform middle2 = middle1.Find("middle2_l");
        Transform pinky2 = pinky1.Find("pinky2_l");
        Transform ring2 = ring1.Find("ring2_l");
        Transform thumb2 = thumb1.Find("thumb2_l");
        Transform index3 = index2.Find("index3_l");
        Transform middle3 = middle2.Find("middle3_l");
        Transform pinky3 = pinky2.Find("pinky3_l");
        Transform ring3 = ring2.Find("ring3_l");
        Transform thumb3 = thumb2.Find("thumb3_l");

        // Runs every frame, so an offset accumulates: with array[0] = (0.01, 0, 0) the hand has
        // moved 0.6 units along world x after 60 frames.
        hand.Translate((Vector3)array[0], Space.World);
        // Finger bones are children of the hand, so their world movement adds the hand's: hand (1,
        // 0, 0) plus index1 (0, 1, 0) moves index1 by (1, 1, 0) per frame; slots 1, 5, 9, 13, 17
        // and 21 are not read here.
        index1.Translate((Vector3)array[6], Space.World);
        middle1.Translate((Vector3)array[10], Space.World);
        pinky1.Translate((Vector3)array[18], Space.World);
        ring1.Translate((Vector3)array[14], Space.World);
        thumb1.Translate((Vector3)array[2], Space.World);
        index2.Translate((Vector3)array[7], Space.World);
        middle2.Translate((Vector3)array[11], Space.World);
        pinky2.Translate((Vector3)array[19], Space.World);
        ring2.Translate((Vector3)array[15], Space.World);
        thumb2.Translate((Vector3)array[3], Space.World);
        index3.Translate((Vector3)array[8], Space.World);
        middle3.Translate((Vector3)array[12], Space.World);
        pinky3.Translate((Vector3)array[20], Space.World);
        ring3.Translate((Vector3)array[16], Space.World);
        thumb3.Translate((Vector3)array[4], Space.World);
    }

    /// <summary>
    /// Splits on single spaces and fills slots from index 0 upward, three tokens per slot; for
    /// example, "1 2 3 4 5 6" sets array[0] = (1, 2, 3) and array[1] = (4, 5, 6).
    /// </summary>
    public void SetCoordinates(string str) {
        // First parse incoming coordinates
        strArray = new UnityScript.Lang.Array(str.Split(' '));
        int k = 0;
        // Integer division drops a trailing partial triple: 7 tokens make 2 vectors and the
        // seventh is ignored, and fewer than 3 tokens change nothing.
        for (int i = 0; i < strArray.length / 3; i++) // Parse format as x y z
        {
            // More than 66 tokens writes past index 21; float.Parse throws on an empty token, as
            // from a double space, and reads a point as the decimal mark on any machine.
            array[i] = new Vector3(float.Parse((string)strArray[k], CultureInfo.InvariantCulture), float.Parse((string)strArray[k + 1], CultureInfo.InvariantCulture), float.Parse((string)strArray[k + 2], CultureInfo.InvariantCulture));
            // Moves to the first token of the next triple, so slot i reads tokens 3i to 3i+2.
            k = k + 3;
        }

        // Print to the console for debugging purposes
        Debug.Log(array[0]);
        Debug.Log(array[1]);
        Debug.Log(array[2]);
        Debug.Log(array[3]);
        Debug.Log(array[4]);
        Debug.Log(array[5]);
        Debug.Log(array[6]);
        Debug.Log(array[7]);
        Debug.Log(array[8]);
        Debug.Log(array[9]);
        Debug.Log(array[10]);
        Debug.Log(array[11]);
        Debug.Log(array[12]);
        Debug.Log(array[13]);
        Debug.Log(array[14]);
        Debug.Log(array[15]);
        Debug.Log(array[16]);
        Debug.Log(array[17]);
        Debug.Log(array[18]);
        // Only slots 0 to 19 are logged, so slots 20 and 21 do not appear.
        Debug.Log(array[19]);
    }

    public void Main() {
    }
}
