using UnityEngine;

public class UIAnimatorSpinControl : MonoBehaviour
{
}
