/*
 * Waits 28 seconds after the object starts, then loads scene 16; because Start returns an
 * enumerator, Unity runs it as a coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;

[System.Serializable]
public class switchhead : MonoBehaviour {
	public switchhead() {	}

	public IEnumerator Start() {
		return new switchhead.HeadLevel16LoadGenerator().GetEnumerator();
	}

	public virtual void Main() {
	}
	[System.Serializable]
	internal sealed class HeadLevel16LoadGenerator : GenericGenerator<WaitForSeconds> {
		public HeadLevel16LoadGenerator() {
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator() {
			return new switchhead.HeadLevel16LoadGenerator.HeadLevel16LoadEnumerator();
		}

		[System.Serializable]
		internal sealed class HeadLevel16LoadEnumerator : GenericGeneratorEnumerator<WaitForSeconds> {
			public HeadLevel16LoadEnumerator() {
			}

			/// <summary>
			/// The first call yields the 28-second wait and moves to state 2. The resumed call
			/// loads scene 16, sets state 1 and returns false, which ends the coroutine.
			/// </summary>
			public override bool MoveNext() {
				switch(_state) {
				default:
					return Yield(2, new WaitForSeconds(28));
				case 1:
					return false;
				case 2:
					Application.LoadLevel(16);
					Yield(1, null);
					return false;
				}
			}
		}
	}
}
