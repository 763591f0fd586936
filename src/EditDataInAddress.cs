using UnityEngine;

public class EditDataInAddress : MonoBehaviour
{
}
