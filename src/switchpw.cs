/*
 * Waits 4 seconds after the object starts, then loads scene 24; because Start returns an
 * enumerator, Unity runs it as a coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;

[System.Serializable]
public class switchpw : MonoBehaviour {
	public switchpw() {	}

	public IEnumerator Start() {
		return new switchpw.PwLevel24LoadGenerator().GetEnumerator();
	}

	public virtual void Main() {
	}
	[System.Serializable]
	internal sealed class PwLevel24LoadGenerator : GenericGenerator<WaitForSeconds> {
		public PwLevel24LoadGenerator() {
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator() {
			return new switchpw.PwLevel24LoadGenerator.PwLevel24LoadEnumerator();
		}

		[System.Serializable]
		internal sealed class PwLevel24LoadEnumerator : GenericGeneratorEnumerator<WaitForSeconds> {
			public PwLevel24LoadEnumerator() {
			}

			/// <summary>
			/// The first call yields the 4-second wait and moves to state 2. The resumed call loads
			/// scene 24, sets state 1 and returns false, which ends the coroutine.
			/// </summary>
			public override bool MoveNext() {
				switch(_state) {
				default:
					return Yield(2, new WaitForSeconds(4));
				case 1:
					return false;
				case 2:
					Application.LoadLevel(24);
					Yield(1, null);
					return false;
				}
			}
		}
	}
}
