/*
 * Waits 14 seconds after the object starts, then loads scene 3; because Start returns an
 * enumerator, Unity runs it as a coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;

[System.Serializable]
public class switch2 : MonoBehaviour {
	public switch2() {	}

	public IEnumerator Start() {
		return new switch2.Level3LoadGenerator().GetEnumerator();
	}

	public virtual void Main() {
	}
	[System.Serializable]
	internal sealed class Level3LoadGenerator : GenericGenerator<WaitForSeconds> {
		public Level3LoadGenerator() {
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator() {
			return new switch2.Level3LoadGenerator.Level3LoadEnumerator();
		}

		[System.Serializable]
		internal sealed class Level3LoadEnumerator : GenericGeneratorEnumerator<WaitForSeconds> {
			public Level3LoadEnumerator() {
			}

			/// <summary>
			/// The first call yields the 14-second wait and moves to state 2. The resumed call
			/// loads scene 3, sets state 1 and returns false, which ends the coroutine.
			/// </summary>
			public override bool MoveNext() {
				switch(_state) {
				default:
					return Yield(2, new WaitForSeconds(14));
				case 1:
					return false;
				case 2:
					Application.LoadLevel(3);
					Yield(1, null);
					return false;
				}
			}
		}
	}
}
