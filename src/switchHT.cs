/*
 * Waits 37 seconds after the object starts, then loads scene 21; because Start returns an
 * enumerator, Unity runs it as a coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;

[System.Serializable]
public class switchHT : MonoBehaviour {
	public switchHT() {	}

	public IEnumerator Start() {
		return new switchHT.HtLevel21LoadGenerator().GetEnumerator();
	}

	public virtual void Main() {
	}
	[System.Serializable]
	internal sealed class HtLevel21LoadGenerator : GenericGenerator<WaitForSeconds> {
		public HtLevel21LoadGenerator() {
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator() {
			return new switchHT.HtLevel21LoadGenerator.HtLevel21LoadEnumerator();
		}

		[System.Serializable]
		internal sealed class HtLevel21LoadEnumerator : GenericGeneratorEnumerator<WaitForSeconds> {
			public HtLevel21LoadEnumerator() {
			}

			/// <summary>
			/// The first call yields the 37-second wait and moves to state 2. The resumed call
			/// loads scene 21, sets state 1 and returns false, which ends the coroutine.
			/// </summary>
			public override bool MoveNext() {
				switch(_state) {
				default:
					return Yield(2, new WaitForSeconds(37));
				case 1:
					return false;
				case 2:
					Application.LoadLevel(21);
					Yield(1, null);
					return false;
				}
			}
		}
	}
}
