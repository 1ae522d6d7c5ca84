/*
 * Waits 30 seconds after the object starts, then loads scene 2; because Start returns an
 * enumerator, Unity runs it as a coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;

[System.Serializable]
public class switch1 : MonoBehaviour {
	public switch1() {	}

	public IEnumerator Start() {
		return new switch1.Level2LoadGenerator().GetEnumerator();
	}

	public virtual void Main() {
	}
	[System.Serializable]
	internal sealed class Level2LoadGenerator : GenericGenerator<WaitForSeconds> {
		public Level2LoadGenerator() {
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator() {
			return new switch1.Level2LoadGenerator.Level2LoadEnumerator();
		}

		[System.Serializable]
		internal sealed class Level2LoadEnumerator : GenericGeneratorEnumerator<WaitForSeconds> {
			public Level2LoadEnumerator() {
			}

			/// <summary>
			/// The first call yields the 30-second wait and moves to state 2. The resumed call
			/// loads scene 2, sets state 1 and returns false, which ends the coroutine.
			/// </summary>
			public override bool MoveNext() {
				switch(_state) {
				default:
					return Yield(2, new WaitForSeconds(30));
				case 1:
					return false;
				case 2:
					Application.LoadLevel(2);
					Yield(1, null);
					return false;
				}
			}
		}
	}
}
