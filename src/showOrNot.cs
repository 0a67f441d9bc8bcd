/*
 * Stores 0 under the SHOWORNOT preference on start, the value showCamera.Start reads to pick
 * ShowOrNot.
 */
using System;
using UnityEngine;

[Serializable]
public class showOrNot : MonoBehaviour
{
		public showOrNot ()
		{
		}

		public virtual void Start ()
		{
						PlayerPrefs.SetInt ("SHOWORNOT", 0);
		}

		public virtual void Update ()
		{

		}

		public virtual void Main ()
		{
		}
}
