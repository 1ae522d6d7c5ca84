/*
 * Drives a scripted scene from a trigger volume: while another collider stays inside, Unity calls
 * OnTriggerStay as a coroutine, usually once per physics step, so many copies run at once. Each
 * copy walks the same chain of blocks in order: tank arrival, light flash, particle burst, vent
 * swing, radar jitter, the Judge and wolf sequence, the Fascist approach and rocket shot, and
 * player animation sampling. Each timed block has an int flag that it sets to 1 on entry and back
 * to 0 when done, so later copies skip a block that is already playing and move on to the next
 * one. Objects are shown and hidden by moving them 10000 units along y, and Start hides the radar
 * this way first.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class UPDATEcubeL5 : MonoBehaviour 
{
	public	 int MobileChanged;
		public	 int IsMobile;
		public	 float Playerox;
		public	 float Playeroy;
		public	 float Playeroz;
		public	 float calc;
		public	 Animation PlayerAnime;
	public	 int IsTankFinished;
		public	 AudioSource RadarSound;
		public	 AudioSource TankSound;
		public	 Transform winlight;
	public	 int IsTankArrive;
		public	 Transform FinalPoint;
	public	 int PTrainengaged;
		public	 ParticleEmitter PTrain;
	public	 int venteng;
		public	 int ventdir;
		public	 int MaxVent;
		public	 int CurVent;
		public	 float VentSpeed;
		public	 Transform venttr;
		public	 Transform Radar;
		public	 Transform RadarRed;
		public	 Transform RadarGreen2;
	public	 int RadarEng;
		public	 float dradar;
		public	 Transform wolf3;
		public	 Animation wolf3a;
		public	 int WolfCycleCount;
		public	 float WolfStepHeight;
	public	 int TankArriveEngage;
	public	 int TankArriveEngage2;
	public	 int JudgeEngaged;
		public	 int JudgeStep;
		public	 int WolfStep;
		public	 int WolfCycle;
		public	 Transform Judgesign;
		public	 int JStiming;
		public	 int JStime;
		public	 int JSsignon;
		public	 Transform Judge;
		public	 Animation Judgeanime;
		public	 Transform Jpath1;
		public	 Transform Jpath2;
		public	 Transform Jpath3;
		public	 Transform Jpath4;
		public	 float JudgeStepX;
		public	 float JudgeStepY;
		public	 float JudgeStepZ;
		public	 int NJunit;
		public	 int RJunit;
	public	 int FascistEngaged;
		public	 Transform rocket;
		public	 Transform rocketBase;
		public	 Animation FascistAnime;
		public	 Transform vec0;
		public	 Transform vec1;
		public	 Transform Fascist;
		public	 float FasDelta;
	
		public	 float NewDelta;
		public	 Transform PlanePos;
		public	 float Speed;
		public	 int NUMBER;
		public	 int NUMBER2;
		public	 int NUMBER3;
		public	 int EscapeLightPassed;
		public	 int PreCompleteCode;
		public	 int CompleteCode;
		public	 Light light1;
		public	 Transform sucksgreen;
		public	 float sucksgreenyold;
		public	 Transform suckerdown;
	public	 int IsSuckerOn;
		public	 ParticleEmitter EmitterRed;
		public	 Transform _vin1;
	
		public	 Transform _vin2;
		public	 Transform ball1;
		public	 Transform ball3;
		public	 Transform ball4;
		public	 Transform ball5;
		public	 Transform ball1c;
		public	 Transform ball3c;
		public	 Transform ball4c;
		public	 Transform ball5c;
		public	 float deltay1;
		public	 float deltay3;
		public	 float deltay4;
		public	 float deltay5;
		public	 int TickCounter;
		public	 int ModeCounter;
		public	 int LoopCounter;
		public	 int SecondCounter;
		public	 int RocketStep;
		public	 int RocketStepCount;
		public	 object Deltai;
		public	 int Mode;
		public	 int Mode3;
		public	 Transform Player;
	
		public	 Transform PlayerMobile;
	
	/// <summary>
	/// Sets defaults for the Inspector fields; values serialized in the scene replace them after
	/// construction. Engage flags start at 0, meaning idle, and Mode starts at -1, so the first
	/// animation sample always triggers a crossfade.
	/// </summary>
	public UPDATEcubeL5() 
	{
		this.IsTankFinished = 0;
		this.IsTankArrive = 0;
		this.PTrainengaged = 0;
		this.venteng = 0;
		this.ventdir = 1;
		this.MaxVent = 10;
		this.CurVent = 0;
		this.VentSpeed = 2.99F;
		this.RadarEng = 0;
		this.dradar = 0.1F;
		this.WolfCycleCount = 10;
		this.WolfStepHeight = 0.1F;
		this.TankArriveEngage = 0;
		this.TankArriveEngage2 = 0;
		this.JudgeEngaged = 0;
		this.JudgeStep = 0;
		this.WolfStep = 0;
		this.WolfCycle = 0;
		this.JStiming = 100;
		this.JStime = 0;
		this.JSsignon = 1;
		this.JudgeStepX = 0.1F;
		this.JudgeStepY = 0.1F;
		this.JudgeStepZ = 0.1F;
		this.NJunit = 10;
		this.RJunit = 10;
		this.FascistEngaged = 0;
		this.FasDelta = 0.0001F;
		this.NewDelta = 1.0E-05F;
		this.Speed = 0.1F;
		this.NUMBER = 1;
		this.NUMBER2 = 1;
		this.NUMBER3 = 1;
		this.EscapeLightPassed = 0;
		this.PreCompleteCode = 0;
		this.CompleteCode = 0;
		this.sucksgreenyold = 0.1F;
		this.IsSuckerOn = 0;
		this.deltay1 = 0.1F;
		this.deltay3 = 0.1F;
		this.deltay4 = 0.1F;
		this.deltay5 = 0.1F;
		this.TickCounter = 0;
		this.ModeCounter = 0;
		this.LoopCounter = 0;
		this.SecondCounter = 0;
		this.RocketStep = 0;
		this.RocketStepCount = 10;
		this.Mode = -1;
		this.Mode3 = -1;
		this.MobileChanged = 0;
		this.IsMobile = 1;
		this.Playerox = 0.01F;
		this.Playeroy = 0.01F;
		this.Playeroz = 0.01F;
		this.calc = 0.01F;
	}

	/// <summary>
	/// Progress here is driven only by repeated calls. A copy that waits inside one block holds
	/// back its own later blocks, TickCounter included, while copies started later skip that block
	/// and run the next free one.
	/// </summary>
	public IEnumerator OnTriggerStay(Collider other )
	{
		// Transform.position returns a copy of the Vector3 struct, so each move edits this local
		// and assigns it back.
		Vector3 position;
		// Requires IsTankArrive to be set to 1 outside this class. TankArriveEngage is not cleared
		// in this class, so the sequence plays once unless the field is reset from outside.
		if (this.IsTankArrive == 1 && this.TankArriveEngage == 0)
		{
			this.TankArriveEngage = 1;
			// 40/3 is about 13.33 seconds before the tank sound is swapped for this object's own
			// AudioSource.
			yield return new WaitForSeconds(40.0f / 3.0f);
			if (this.TankSound)
				this.TankSound.Stop();
			if (this.audio)
				this.audio.Play();
			// Lifts the radar back up by the 10000 that Start took away.
			position = this.Radar.position;
			position.y += 10000;
			this.Radar.position = position;
			yield return new WaitForSeconds(10.0f);
			this.IsTankFinished = 1;
		}

		// The win light is shown for one second and then lowered again. The flag is cleared
		// afterwards, so the flash repeats for as long as the tank has arrived and the trigger
		// stays occupied.
		if (this.IsTankArrive == 1 && this.TankArriveEngage2 == 0)
		{
			this.TankArriveEngage2 = 1;
			yield return new WaitForSeconds(1.0f);
			position = this.winlight.position;
			position.y += 10000;
			this.winlight.position = position;
			yield return new WaitForSeconds(1.0f);
			position = this.winlight.position;
			position.y -= 10000;
			this.winlight.position = position;
			this.TankArriveEngage2 = 0;
		}

		// Emits for 5 seconds, then waits 30 more before the flag is cleared, so a burst can start
		// at most once every 35 seconds.
		if (this.PTrainengaged == 0)
		{
			this.PTrainengaged = 1;
			this.PTrain.emit = true;
			yield return new WaitForSeconds(5);
			this.PTrain.emit = false;
			yield return new WaitForSeconds(30);
			this.PTrainengaged = 0;
		}

		if (this.venteng == 0)
		{
			this.venteng = 1;
			this.CurVent = 0;
			// Makes 10 steps of 2.99 degrees one way, then 10 back, each about 1/30 s apart. That
			// is about 29.9 degrees out and back in roughly 0.67 s, ending at the starting angle.
			while (this.CurVent < this.MaxVent)
			{
				this.venttr.Rotate(0, this.VentSpeed, 0);
				yield return new WaitForSeconds(1.0f / 30.0f);
				this.CurVent = this.CurVent + 1;
			}
			this.CurVent = 0;
			while (this.CurVent < this.MaxVent)
			{
				this.venttr.Rotate(0, this.VentSpeed * -1, 0);
				yield return new WaitForSeconds(1.0f / 30.0f);
				this.CurVent = this.CurVent + 1;
			}
			this.venteng = 0;
		}

		// Shifts all three radar parts by +0.25 on x and z, then by -0.25 after about 0.033 s. The
		// net move is zero, so the radar only appears to shake.
		if (this.RadarEng == 0)
		{
			this.dradar = 0.25f;
			this.RadarEng = 1;
			position = this.Radar.position;
			position.x += this.dradar;
			this.Radar.position = position;
			position = this.Radar.position;
			position.z += this.dradar;
			this.Radar.position = position;

			position = this.RadarRed.position;
			position.x += this.dradar;
			this.RadarRed.position = position;
			position = this.RadarRed.position;
			position.z += this.dradar;
			this.RadarRed.position = position;

			position = this.RadarGreen2.position;
			position.x += this.dradar;
			this.RadarGreen2.position = position;
			position = this.RadarGreen2.position;
			position.z += this.dradar;
			this.RadarGreen2.position = position;

			// While JSsignon is 1, the sign is kept over the Judge at the same x and 0.5 ahead in
			// z. Its height is left as it is.
			if (this.JSsignon == 1)
			{
				position = this.Judgesign.position;
				position.x = this.Judge.position.x;
				this.Judgesign.position = position;
				position = this.Judgesign.position;
				position.z = this.Judge.position.z;
				this.Judgesign.position = position;

				position = this.Judgesign.position;
				position.z += 0.5f;
				this.Judgesign.position = position;
			}
			yield return new WaitForSeconds(0.33333f / 10);

			position = this.Radar.position;
			position.x -= this.dradar;
			this.Radar.position = position;
			position = this.Radar.position;
			position.z -= this.dradar;
			this.Radar.position = position;

			position = this.RadarRed.position;
			position.x -= this.dradar;
			this.RadarRed.position = position;
			position = this.RadarRed.position;
			position.z -= this.dradar;
			this.RadarRed.position = position;

			position = this.RadarGreen2.position;
			position.x -= this.dradar;
			this.RadarGreen2.position = position;
			position = this.RadarGreen2.position;
			position.z -= this.dradar;
			this.RadarGreen2.position = position;

			yield return new WaitForSeconds(0.33333f / 10);
			this.RadarEng = 0;
		}

		// JudgeEngaged stays 1 once set, so this sequence runs once. It hides the sign, the wolf
		// and the Judge, waits 8 seconds, and then shows the Judge walking.
		if (this.JudgeEngaged == 0)
		{
			position = this.Judgesign.position;
			position.y -= 10000;
			this.Judgesign.position = position;
			this.JudgeEngaged = 1;
			position = this.wolf3.position;
			position.y -= 10000;
			this.wolf3.position = position;

			// Each leg is split into NJunit equal steps, so 50 steps of (Jpath2 - Jpath1)/50 carry
			// the Judge by exactly that offset. If the Judge did not start at Jpath1, it ends
			// offset from Jpath2 by the same amount.
			this.NJunit = 50;
			this.JudgeStepZ = (this.Jpath2.position.z - this.Jpath1.position.z) / this.NJunit;
			this.JudgeStepX = (this.Jpath2.position.x - this.Jpath1.position.x) / this.NJunit;
			position = this.Judge.position;
			position.y -= 10000;
			this.Judge.position = position;
			yield return new WaitForSeconds(8);
			position = this.Judge.position;
			position.y += 10000;
			this.Judge.position = position;
			position = this.Judgesign.position;
			position.y += 10000;
			this.Judgesign.position = position;
			this.Judgeanime.CrossFade("walk", 0.1f);
			for (this.JudgeStep = 0; this.JudgeStep < this.NJunit; this.JudgeStep++)
			{
				position = this.Judge.position;
				position.x += this.JudgeStepX;
				this.Judge.position = position;
				position = this.Judge.position;
				position.z += this.JudgeStepZ;
				this.Judge.position = position;
				yield return new WaitForSeconds(1.0f / 30);
			}
			// Three turns of -20/3 degrees about z give a 20 degree turn. The matching +20 turn
			// after the second leg brings the heading back.
			for (this.JudgeStep = 0; this.JudgeStep < 3; this.JudgeStep++)
			{
				this.Judge.Rotate(0, 0, 0 - 20f / 3);
				yield return new WaitForSeconds(1.0f / 30);
			}

			this.JudgeStepZ = (this.Jpath3.position.z - this.Jpath2.position.z) / this.NJunit;
			this.JudgeStepX = (this.Jpath3.position.x - this.Jpath2.position.x) / this.NJunit;

			for (this.JudgeStep = 0; this.JudgeStep < this.NJunit; this.JudgeStep++)
			{
				position = this.Judge.position;
				position.x += this.JudgeStepX;
				this.Judge.position = position;
				position = this.Judge.position;
				position.z += this.JudgeStepZ;
				this.Judge.position = position;
				yield return new WaitForSeconds(1.0f / 30);
			}

			for (this.JudgeStep = 0; this.JudgeStep < 3; this.JudgeStep++)
			{
				this.Judge.Rotate(0, 0, 0 + 20f / 3);
				yield return new WaitForSeconds(1.0f / 30);
			}

			// The last leg uses 2*NJunit steps, 100 in all, each half the usual size, so it takes
			// twice as long at half the speed.
			this.JudgeStepZ = (this.Jpath4.position.z - this.Jpath3.position.z) / (2 * this.NJunit);
			this.JudgeStepX = (this.Jpath4.position.x - this.Jpath3.position.x) / (2 * this.NJunit);

			for (this.JudgeStep = 0; this.JudgeStep < 2 * this.NJunit; this.JudgeStep++)
			{
				position = this.Judge.position;
				position.x += this.JudgeStepX;
				this.Judge.position = position;
				position = this.Judge.position;
				position.z += this.JudgeStepZ;
				this.Judge.position = position;
				yield return new WaitForSeconds(1.0f / 30);
			}

			this.RJunit = 10;
			position = this.Judgesign.position;
			position.y -= 10000;
			this.Judgesign.position = position;
			for (this.JudgeStep = 0; this.JudgeStep < this.RJunit; this.JudgeStep++)
			{
				// 90 / RJunit is integer division. With RJunit 10 each turn is 9 degrees, 90 in
				// total, but with RJunit 7 each turn would be 12, only 84 in total.
				this.Judge.Rotate(0, 0, 90 / this.RJunit);
				yield return new WaitForSeconds(1.0f / 30);
			}
			this.Judgeanime.CrossFade("idle", 0.1f);
			this.WolfStepHeight = 0.5f;
			this.WolfCycleCount = 5;
			// The wolf was lowered 10000 earlier. Raising it by 10000 - 0.5 leaves it 0.5 below
			// its old height, the bottom of its bounce.
			position = this.wolf3.position;
			position.y += (10000 - this.WolfStepHeight);
			this.wolf3.position = position;
			this.wolf3a.CrossFade("idle", 0.1f);
			yield return new WaitForSeconds(1);
			this.ModeCounter = 0;
			// Six bounces, each 5 steps up and 5 steps down of 0.5/5 = 0.1, so the wolf ends where
			// it started. The Judge switches to "scarydog" as the fourth bounce begins. WolfCycle
			// is not reset, so the loop cannot run again.
			while (this.WolfCycle < 6)
			{
				if (this.WolfCycle == 3) this.Judgeanime.CrossFade("scarydog", 0.1f);
				for (this.WolfStep = 0; this.WolfStep < this.WolfCycleCount; this.WolfStep++)
				{
					position = this.wolf3.position;
					position.y += this.WolfStepHeight / this.WolfCycleCount;
					this.wolf3.position = position;
					yield return new WaitForSeconds(1.0f / 30);
				}
				for (this.WolfStep = 0; this.WolfStep < this.WolfCycleCount; this.WolfStep++)
				{
					position = this.wolf3.position;
					position.y -= this.WolfStepHeight / this.WolfCycleCount;
					this.wolf3.position = position;
					yield return new WaitForSeconds(1.0f / 30);
				}
				this.WolfCycle = this.WolfCycle + 1;
			}
			position = this.Judgesign.position;
			position.y += 10000;
			this.Judgesign.position = position;
			position = this.wolf3.position;
			position.y -= 10000;
			this.wolf3.position = position;
			yield return new WaitForSeconds(4.5f);
			this.Judgeanime.CrossFade("sstill2", 0.1f);

			position = this.Radar.position;
			position.y += 10000;
			this.Radar.position = position;

			if (this.RadarSound) this.RadarSound.Play();
		}

		// Each call moves the Fascist one step of Speed toward its target, first along x and then
		// along z. Only when both are within FasDelta does the block set its flag and fire.
		if (this.FascistEngaged == 0)
		{
			this.Speed = 0.01f;
			// 100 * 0.01 gives a dead zone of 1 unit, which is much larger than the 0.01 step, so
			// the approach stops up to 1 unit short of the target.
			this.FasDelta = 100 * this.Speed;
			// Target offset is PlanePos minus the Fascist position, shifted by vec0 - vec1. For
			// example, PlanePos.x 10, Fascist.x 5, vec0.x 2 and vec1.x 3 give 10 - 5 + 2 - 3 = 4.
			this.NewDelta = this.PlanePos.position.x - this.Fascist.position.x + this.vec0.position.x - this.vec1.position.x;

			// Reads the FinalAchieved property of the shot3script on FinalPoint through Boo
			// runtime reflection. The Fascist acts only while that property equals 0.
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetProperty(this.FinalPoint.GetComponent(typeof(shot3script)), "FinalAchieved"), 0))
			{
				if (Mathf.Abs(this.NewDelta) > this.FasDelta)
				{
					this.FascistAnime.CrossFade("walk", 0.1f);
					position = this.Fascist.position;
					// NewDelta / |NewDelta| is the sign of the offset, so the step is always
					// ±Speed whatever the distance.
					position.x += this.NewDelta / Mathf.Abs(this.NewDelta) * this.Speed;
					this.Fascist.position = position;
					yield return new WaitForSeconds(1.0f / 30);
				}
				else
				{
					// The z offset is checked only once x is inside the dead zone.
					this.NewDelta = this.PlanePos.position.z - this.Fascist.position.z + this.vec0.position.z - this.vec1.position.z;

					if (Mathf.Abs(this.NewDelta) > this.FasDelta)
					{
						this.FascistAnime.CrossFade("walk", 0.1f);
						position = this.Fascist.position;
						position.z += this.NewDelta / Mathf.Abs(this.NewDelta) * this.Speed;
						this.Fascist.position = position;
						yield return new WaitForSeconds(1.0f / 30);
					}
					else
					{
						// The flag is set before the waits, so other copies skip this block for
						// the 3.33 s landing, the rocket flight and the 7 s rest.
						this.FascistEngaged = 1;
						this.FascistAnime.CrossFade("land", 0.1f);
						yield return new WaitForSeconds(3 + 1.0f / 3);

						this.RocketStepCount = 12;
						position = this.rocket.position;
						position.x = this.Fascist.position.x;
						this.rocket.position = position;
						position = this.rocket.position;
						position.y = this.Fascist.position.y;
						this.rocket.position = position;
						position = this.rocket.position;
						position.z = this.Fascist.position.z;
						this.rocket.position = position;
						if (this.audio) this.audio.Play();
						// The rocket starts at the Fascist and takes 12 * 1.5 = 18 steps of (vec1
						// - vec0)/12. It ends 1.5 times the vec0 to vec1 offset away.
						for (this.RocketStep = 0; this.RocketStep < this.RocketStepCount * 1.5f; this.RocketStep++)
						{
							position = this.rocket.position;
							position.x += (this.vec1.position.x - this.vec0.position.x) / this.RocketStepCount;
							this.rocket.position = position;
							position = this.rocket.position;
							position.y += (this.vec1.position.y - this.vec0.position.y) / this.RocketStepCount;
							this.rocket.position = position;
							position = this.rocket.position;
							position.z += (this.vec1.position.z - this.vec0.position.z) / this.RocketStepCount;
							this.rocket.position = position;
							yield return new WaitForSeconds(1.0f / 30);
						}
						this.FascistAnime.CrossFade("idle", 0.1f);
						yield return new WaitForSeconds(7);
						this.FascistEngaged = 0;
					}
				}
			}
		}

		// Samples the player once every 50 completed calls. After the reset to 0, the increment
		// below makes the count 1, so each later sample comes 50 completions after the previous
		// one.
		if (this.TickCounter == 50)
		{
			// Squared horizontal distance since the last sample. Height is ignored.
			this.calc = (this.Player.position.x - this.Playerox) * (this.Player.position.x - this.Playerox) + (this.Player.position.z - this.Playeroz) * (this.Player.position.z - this.Playeroz);

			// A squared distance of 0.000001 is a move of 0.001 units. Above that counts as
			// walking, and Mode keeps the crossfade from being repeated on each sample.
			if (this.calc > 0.000001f)
			{
				if (this.Mode != 0)
				{
					this.PlayerAnime.CrossFade("walk", 0.1f);
					this.Mode = 0;
				}
			}
			else if (this.Mode != 1)
			{
				this.PlayerAnime.CrossFade("idle", 0.1f);
				this.Mode = 1;
			}

			// While in walk mode, each sample raises the player by 1 unit.
			if (this.Mode == 0)
			{
				position = this.Player.position;
				position.y += 1;
				this.Player.position = position;
			}

			this.PlayerAnime.wrapMode = WrapMode.Loop;
			this.Playerox = this.Player.position.x;
			this.Playeroz = this.Player.position.z;
			this.TickCounter = 0;
		}
		// Only copies that reach this line advance the counter, so copies held in a waiting block
		// do not count until they finish.
		this.TickCounter = this.TickCounter + 1;
		yield return null;
	}
	
	/// <summary>
	/// Hides the radar 10000 below its scene position. The tank block and the end of the Judge
	/// sequence each raise it by the same amount.
	/// </summary>
	public void Start()
	{
		Vector3 position = this.Radar.position;
		position.y -= 10000;
		this.Radar.position = position;
	}
	
}
