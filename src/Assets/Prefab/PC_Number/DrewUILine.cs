/*
 * Keeps the last awakened instance in Instance and a LockLine flag, true by default.
 */
using UnityEngine;

public class DrewUILine : MonoBehaviour {
    public static DrewUILine Instance;

    public bool LockLine = true;

    void Awake () {
        Instance = this;
    }
}
