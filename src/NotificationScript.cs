/*
 * Exposes one static instance of a notification component, along with its UI references
 * (RectTransform, CanvasGroup, Text, LayoutElement), an animation value, a target Y position and a
 * running coroutine handle.
 */
using UnityEngine;
using UnityEngine.UI;

#nullable disable
public class NotificationScript : MonoBehaviour
{
  private static NotificationScript instanceValue;
  private string textVal;
  public static string optionalTextPrefix;
  private RectTransform rT;
  private CanvasGroup cG;
  private float targetPosY;
  private Text textComp;
  private LayoutElement textLE;
  private float animValue;
  private MainScript mSC;
  private Coroutine notifAnimCoro;

  /// <summary>
  /// Any code can read this property, but only this class can assign it, through the private
  /// setter.
  /// </summary>
  public static NotificationScript instance
  {
    get
    {
      return NotificationScript.instanceValue;
    }
    private set
    {
      NotificationScript.instanceValue = value;
    }
  }

  public void Init(MainScript ms)
  {
  }

  public void Show(string m, float t)
  {
  }

  private void NotifHidInv()
  {
  }

  public void Disable()
  {
  }
}
