/*
 * Waits 24 seconds after the object starts, then loads scene 1; because Start returns an
 * enumerator, Unity runs it as a coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;

[System.Serializable]
public class switch0 : MonoBehaviour {
	public switch0() {	}

	public IEnumerator Start() {
		return new switch0.Level1LoadGenerator().GetEnumerator();
	}

	public virtual void Main() {
	}
	[System.Serializable]
	internal sealed class Level1LoadGenerator : GenericGenerator<WaitForSeconds> {
		public Level1LoadGenerator() {
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator() {
			return new switch0.Level1LoadGenerator.Level1LoadEnumerator();
		}

		[System.Serializable]
		internal sealed class Level1LoadEnumerator : GenericGeneratorEnumerator<WaitForSeconds> {
			public Level1LoadEnumerator() {
			}

			/// <summary>
			/// The first call yields the 24-second wait and moves to state 2. The resumed call
			/// loads scene 1, sets state 1 and returns false, which ends the coroutine.
			/// </summary>
			public override bool MoveNext() {
				switch(_state) {
				default:
					return Yield(2, new WaitForSeconds(24));
				case 1:
					return false;
				case 2:
					Application.LoadLevel(1);
					Yield(1, null);
					return false;
				}
			}
		}
	}
}
