/*
 * Shows the activation result in a UI Text. The callbacks are set before Activate because the
 * already-activated path calls onFail immediately.
 */
using UnityEngine;

using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// app 激活器的測試用
/// </summary>
public class AppActivateTest : MonoBehaviour
{
    #region Inspector

    public Text text;

    #endregion

    #region UnityCallback

    void Start()
    {
        AppActivate.Instance.onFail = (string s) =>
        {
            text.text = s;
        };
        AppActivate.Instance.onSuccess = () =>
        {
            text.text = "Activate Success!!";
        };
        AppActivate.Instance.Activate();
    }

    #endregion
}
