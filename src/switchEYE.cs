/*
 * Waits 15 seconds after the object starts, then loads scene 23; because Start returns an
 * enumerator, Unity runs it as a coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;

[System.Serializable]
public class switchEYE : MonoBehaviour {
	public switchEYE() {	}

	public IEnumerator Start() {
		return new switchEYE.EyeLevel23LoadGenerator().GetEnumerator();
	}

	public virtual void Main() {
	}
	[System.Serializable]
	internal sealed class EyeLevel23LoadGenerator : GenericGenerator<WaitForSeconds> {
		public EyeLevel23LoadGenerator() {
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator() {
			return new switchEYE.EyeLevel23LoadGenerator.EyeLevel23LoadEnumerator();
		}

		[System.Serializable]
		internal sealed class EyeLevel23LoadEnumerator : GenericGeneratorEnumerator<WaitForSeconds> {
			public EyeLevel23LoadEnumerator() {
			}

			/// <summary>
			/// The first call yields the 15-second wait and moves to state 2. The resumed call
			/// loads scene 23, sets state 1 and returns false, which ends the coroutine.
			/// </summary>
			public override bool MoveNext() {
				switch(_state) {
				default:
					return Yield(2, new WaitForSeconds(15));
				case 1:
					return false;
				case 2:
					Application.LoadLevel(23);
					Yield(1, null);
					return false;
				}
			}
		}
	}
}
