using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems; public class Panel_TimerController: MonoBehaviour
{
}
