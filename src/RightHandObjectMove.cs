using UnityEngine;

[System.Serializable]
public class RightHandObjectMove : MonoBehaviour {
    /// <summary>
    /// Empty behaviour; attaching it changes nothing in the scene.
    /// </summary>
    public RightHandObjectMove() {
    }

    public void Start() {
    }

    // Update is called once per frame
    public void Update() {
    }

    public void Main() {
    }
}
