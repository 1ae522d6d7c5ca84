/*
 * Plays three timed effects while a collider stays in this object's trigger: a light flash, a
 * brief swap of the objects dojcr1 and dojcr2, and a sequence in which three followers blink in
 * turn between their own height and a hidden height. Start records the followers' heights and sets
 * up the layout that OnTriggerStay departs from and returns to. Integer flags shared across
 * coroutine copies keep each effect from overlapping itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class mainmenuupd : MonoBehaviour
{
	public Light light1;

	public Transform dojcr1;

	public Transform dojcr2;

	public Transform FollowerA;

	public Transform FollowerB;

	public Transform FollowerC;

	/// <summary>
	/// Visible heights of the followers; the 0.1 defaults are replaced in Start by each follower's
	/// scene Y before it is hidden.
	/// </summary>
	public float FollowerAStartY;

	public float FollowerBStartY;

	public float FollowerCStartY;

	/// <summary>
	/// Y that a follower is moved to when hidden, -100 by default.
	/// </summary>
	public int delta2;

	/// <summary>
	/// passed, DOJpassed and DOJlightpassed are 1 while their sequence runs; a copy of
	/// OnTriggerStay that finds a flag set skips that block, so each sequence has at most one
	/// runner.
	/// </summary>
	public int passed;

	/// <summary>
	/// Loop counter kept in a field and reused by all three follower phases; imax is set to 10 when
	/// a follower sequence begins.
	/// </summary>
	public int StepIndex;

	public int imax;

	public int DOJpassed;

	public int DOJlightpassed;

	/// <summary>
	/// Shift applied with each swap; DOJtime is how long one swap is held, in seconds.
	/// </summary>
	public float deltaDOJ;

	public float DOJtime;

	public int DOJadd;

	public mainmenuupd() : base()
	{
		this.FollowerAStartY = 0.1f;
		this.FollowerBStartY = 0.1f;
		this.FollowerCStartY = 0.1f;
		this.delta2 = -100;
		this.passed = 0;
		this.StepIndex = 0;
		this.imax = 0;
		this.DOJpassed = 0;
		this.DOJlightpassed = 0;
		this.deltaDOJ = 0.1f;
		this.DOJtime = 0.03333f;
		this.DOJadd = 0;
	}

	/// <summary>
	/// Unity runs this IEnumerator as a coroutine on each physics step that a collider stays in the
	/// trigger, so many copies may be in flight. Within one copy the three blocks run in order.
	/// </summary>
	public virtual IEnumerator OnTriggerStay(Collider other)
	{
		Vector3 position;
		if (this.DOJlightpassed == 0)
		{
			// The light is on at 0.6171 for 3 s and then off for 0.25 s before the flag clears, so
			// this copy reaches the swap only after 3.25 s.
			this.DOJlightpassed = 1;
			this.light1.intensity = 0.6171f;
			yield return new WaitForSeconds(3);
			this.light1.intensity = 0;
			yield return new WaitForSeconds(0.25f);
			this.DOJlightpassed = 0;
		}
		if (this.DOJpassed == 0)
		{
			this.DOJpassed = 1;
			// With DOJadd at 1, an extra swap comes first: it is held for DOJtime, then followed
			// by a 3 * DOJtime pause.
			if (this.DOJadd == 1)
			{
				// With deltaDOJ 0.1, dojcr1 falls 9999.9 and dojcr2 rises 10000.1 from the 10000
				// drop Start gave it, and both move 0.1 on x, so dojcr2 lands 0.1 right of and 0.1
				// above its scene position.
				position = this.dojcr1.position;
				position.y += this.deltaDOJ - 10000;
				this.dojcr1.position = position;
				position = this.dojcr1.position;
				position.x += this.deltaDOJ;
				this.dojcr1.position = position;
				position = this.dojcr2.position;
				position.y += this.deltaDOJ + 10000;
				this.dojcr2.position = position;
				position = this.dojcr2.position;
				position.x += this.deltaDOJ;
				this.dojcr2.position = position;
				yield return new WaitForSeconds(this.DOJtime);
				// Subtracting the same amounts puts both objects back where the swap found them.
				position = this.dojcr1.position;
				position.y -= this.deltaDOJ - 10000;
				this.dojcr1.position = position;
				position = this.dojcr1.position;
				position.x -= this.deltaDOJ;
				this.dojcr1.position = position;
				position = this.dojcr2.position;
				position.y -= this.deltaDOJ + 10000;
				this.dojcr2.position = position;
				position = this.dojcr2.position;
				position.x -= this.deltaDOJ;
				this.dojcr2.position = position;
				yield return new WaitForSeconds(3 * this.DOJtime);
			}
			// The main swap runs once per pass: it is held for DOJtime, restored, then followed by
			// DOJtime of rest.
			position = this.dojcr1.position;
			position.y += this.deltaDOJ - 10000;
			this.dojcr1.position = position;
			position = this.dojcr1.position;
			position.x += this.deltaDOJ;
			this.dojcr1.position = position;
			position = this.dojcr2.position;
			position.y += this.deltaDOJ + 10000;
			this.dojcr2.position = position;
			position = this.dojcr2.position;
			position.x += this.deltaDOJ;
			this.dojcr2.position = position;
			yield return new WaitForSeconds(this.DOJtime);
			position = this.dojcr1.position;
			position.y -= this.deltaDOJ - 10000;
			this.dojcr1.position = position;
			position = this.dojcr1.position;
			position.x -= this.deltaDOJ;
			this.dojcr1.position = position;
			position = this.dojcr2.position;
			position.y -= this.deltaDOJ + 10000;
			this.dojcr2.position = position;
			position = this.dojcr2.position;
			position.x -= this.deltaDOJ;
			this.dojcr2.position = position;
			yield return new WaitForSeconds(this.DOJtime);
			// Optional trailing swap, held for twice as long (2 * DOJtime).
			if (this.DOJadd == 1)
			{
				position = this.dojcr1.position;
				position.y += this.deltaDOJ - 10000;
				this.dojcr1.position = position;
				position = this.dojcr1.position;
				position.x += this.deltaDOJ;
				this.dojcr1.position = position;
				position = this.dojcr2.position;
				position.y += this.deltaDOJ + 10000;
				this.dojcr2.position = position;
				position = this.dojcr2.position;
				position.x += this.deltaDOJ;
				this.dojcr2.position = position;
				yield return new WaitForSeconds(2 * this.DOJtime);
				position = this.dojcr1.position;
				position.y -= this.deltaDOJ - 10000;
				this.dojcr1.position = position;
				position = this.dojcr1.position;
				position.x -= this.deltaDOJ;
				this.dojcr1.position = position;
				position = this.dojcr2.position;
				position.y -= this.deltaDOJ + 10000;
				this.dojcr2.position = position;
				position = this.dojcr2.position;
				position.x -= this.deltaDOJ;
				this.dojcr2.position = position;
				yield return new WaitForSeconds(this.DOJtime);
			}
			// The flag is cleared only after every swap is restored, so no copy starts a swap
			// while the objects are displaced.
			this.DOJpassed = 0;
		}
		if (this.passed == 0)
		{
			// There are three phases of imax = 10 steps; each step waits 1.1 / 10 = 0.11 s, so a
			// phase lasts 1.1 s and the whole sequence 3.3 s.
			this.passed = 1;
			this.imax = 10;
			for (this.StepIndex = 0; this.StepIndex < this.imax; this.StepIndex++)
			{
				position = this.FollowerA.position;
				position.y = this.delta2;
				this.FollowerA.position = position;
				position = this.FollowerB.position;
				// Only FollowerB blinks in this phase: even steps show it at its start Y and odd
				// steps hide it at delta2, giving five shows over steps 0 to 9.
				position.y = (this.StepIndex % 2 == 0) ? this.FollowerBStartY : this.delta2;
				this.FollowerB.position = position;
				position = this.FollowerC.position;
				position.y = this.delta2;
				this.FollowerC.position = position;
				yield return new WaitForSeconds(1.1f / this.imax);
			}
			// The same pattern repeats with FollowerC blinking, then FollowerA in the last phase,
			// while the other two are held at delta2.
			for (this.StepIndex = 0; this.StepIndex < this.imax; this.StepIndex++)
			{
				position = this.FollowerA.position;
				position.y = this.delta2;
				this.FollowerA.position = position;
				position = this.FollowerB.position;
				position.y = this.delta2;
				this.FollowerB.position = position;
				position = this.FollowerC.position;
				position.y = (this.StepIndex % 2 == 0) ? this.FollowerCStartY : this.delta2;
				this.FollowerC.position = position;
				yield return new WaitForSeconds(1.1f / this.imax);
			}
			for (this.StepIndex = 0; this.StepIndex < this.imax; this.StepIndex++)
			{
				position = this.FollowerA.position;
				position.y = (this.StepIndex % 2 == 0) ? this.FollowerAStartY : this.delta2;
				this.FollowerA.position = position;
				position = this.FollowerB.position;
				position.y = this.delta2;
				this.FollowerB.position = position;
				position = this.FollowerC.position;
				position.y = this.delta2;
				this.FollowerC.position = position;
				yield return new WaitForSeconds(1.1f / this.imax);
			}
			// All three followers end hidden because the last step index, 9, is odd.
			this.passed = 0;
		}
	}

	/// <summary>
	/// Captures each follower's scene Y before hiding it, so the blink phases can restore it.
	/// dojcr1 gets a 0.1 offset on x and y and dojcr2 is dropped 10000 units, the layout that the
	/// swap departs from.
	/// </summary>
	public virtual void Start()
	{
		this.passed = 0;
		this.FollowerAStartY = this.FollowerA.position.y;
		this.FollowerBStartY = this.FollowerB.position.y;
		this.FollowerCStartY = this.FollowerC.position.y;
		Vector3 position = this.FollowerA.position;
		position.y = this.delta2;
		this.FollowerA.position = position;
		position = this.FollowerB.position;
		position.y = this.delta2;
		this.FollowerB.position = position;
		position = this.FollowerC.position;
		position.y = this.delta2;
		this.FollowerC.position = position;
		position = this.dojcr1.position;
		position.x += 0.1f;
		this.dojcr1.position = position;
		position = this.dojcr1.position;
		position.y += 0.1f;
		this.dojcr1.position = position;
		position = this.dojcr2.position;
		position.y -= 10000;
		this.dojcr2.position = position;
	}
}
