using System;
using UnityEngine;

public class ClickController : MonoBehaviour
{
    public event Action OnItemClicked;
}
