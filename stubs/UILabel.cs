// Stand-in for NGUI's UILabel: its text is printed, as the label would show it.
using System;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text {
		set { Console.WriteLine(gameObject.name + ": " + value); }
	}
}
