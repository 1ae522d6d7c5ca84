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

	public IEnumerator OnTriggerStay(Collider other )
	{
		if (this.IsTankArrive == 1 && this.TankArriveEngage == 0)
		{
			this.TankArriveEngage = 1;
			yield return new WaitForSeconds(40.0f / 3.0f);
			if (this.TankSound)
				this.TankSound.Stop();
			if (this.audio)
				this.audio.Play();
			float y = this.Radar.position.y + 10000;
			Vector3 p = this.Radar.position;
			p.y = y;
			this.Radar.position = p;
			yield return new WaitForSeconds(10.0f);
			this.IsTankFinished = 1;
		}

		if (this.IsTankArrive == 1 && this.TankArriveEngage2 == 0)
		{
			this.TankArriveEngage2 = 1;
			yield return new WaitForSeconds(1.0f);
			float y2 = this.winlight.position.y + 10000;
			Vector3 p2 = this.winlight.position;
			p2.y = y2;
			this.winlight.position = p2;
			yield return new WaitForSeconds(1.0f);
			float y3 = this.winlight.position.y - 10000;
			Vector3 p3 = this.winlight.position;
			p3.y = y3;
			this.winlight.position = p3;
			this.TankArriveEngage2 = 0;
		}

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

		if (this.RadarEng == 0)
		{
			this.dradar = 0.25f;
			this.RadarEng = 1;
			float x = this.Radar.position.x + this.dradar;
			Vector3 px = this.Radar.position;
			px.x = x;
			this.Radar.position = px;
			float z = this.Radar.position.z + this.dradar;
			Vector3 q = this.Radar.position;
			q.z = z;
			this.Radar.position = q;

			float x6 = this.RadarRed.position.x + this.dradar;
			Vector3 p6 = this.RadarRed.position;
			p6.x = x6;
			this.RadarRed.position = p6;
			float z6 = this.RadarRed.position.z + this.dradar;
			Vector3 q6 = this.RadarRed.position;
			q6.z = z6;
			this.RadarRed.position = q6;

			float x2 = this.RadarGreen2.position.x + this.dradar;
			Vector3 px2 = this.RadarGreen2.position;
			px2.x = x2;
			this.RadarGreen2.position = px2;
			float z2 = this.RadarGreen2.position.z + this.dradar;
			Vector3 q2 = this.RadarGreen2.position;
			q2.z = z2;
			this.RadarGreen2.position = q2;

			if (this.JSsignon == 1)
			{
				float x3 = this.Judge.position.x;
				Vector3 px3 = this.Judgesign.position;
				px3.x = x3;
				this.Judgesign.position = px3;
				float z3 = this.Judge.position.z;
				Vector3 q3 = this.Judgesign.position;
				q3.z = z3;
				this.Judgesign.position = q3;

				float z4 = this.Judgesign.position.z + 0.5f;
				Vector3 q4 = this.Judgesign.position;
				q4.z = z4;
				this.Judgesign.position = q4;
			}
			yield return new WaitForSeconds(0.33333f / 10);

			float x1 = this.Radar.position.x - this.dradar;
			Vector3 p1 = this.Radar.position;
			p1.x = x1;
			this.Radar.position = p1;
			float z1 = this.Radar.position.z - this.dradar;
			Vector3 q1 = this.Radar.position;
			q1.z = z1;
			this.Radar.position = q1;

			float x5 = this.RadarRed.position.x - this.dradar;
			Vector3 p5 = this.RadarRed.position;
			p5.x = x5;
			this.RadarRed.position = p5;
			float z5 = this.RadarRed.position.z - this.dradar;
			Vector3 q5 = this.RadarRed.position;
			q5.z = z5;
			this.RadarRed.position = q5;

			float x7 = this.RadarGreen2.position.x - this.dradar;
			Vector3 p7 = this.RadarGreen2.position;
			p7.x = x7;
			this.RadarGreen2.position = p7;
			float z7 = this.RadarGreen2.position.z - this.dradar;
			Vector3 q7 = this.RadarGreen2.position;
			q7.z = z7;
			this.RadarGreen2.position = q7;

			yield return new WaitForSeconds(0.33333f / 10);
			this.RadarEng = 0;
		}

		if (this.JudgeEngaged == 0)
		{
			float ys = this.Judgesign.position.y - 10000;
			Vector3 ps = this.Judgesign.position;
			ps.y = ys;
			this.Judgesign.position = ps;
			this.JudgeEngaged = 1;
			float ya = this.wolf3.position.y - 10000;
			Vector3 pa = this.wolf3.position;
			pa.y = ya;
			this.wolf3.position = pa;

			this.NJunit = 50;
			this.JudgeStepZ = (this.Jpath2.position.z - this.Jpath1.position.z) / (this.NJunit - 1);
			this.JudgeStepX = (this.Jpath2.position.x - this.Jpath1.position.x) / (this.NJunit - 1);
			float yd = this.Judge.position.y - 10000;
			Vector3 pd = this.Judge.position;
			pd.y = yd;
			this.Judge.position = pd;
			yield return new WaitForSeconds(8);
			float yj = this.Judge.position.y + 10000;
			Vector3 pj = this.Judge.position;
			pj.y = yj;
			this.Judge.position = pj;
			float yh = this.Judgesign.position.y + 10000;
			Vector3 ph = this.Judgesign.position;
			ph.y = yh;
			this.Judgesign.position = ph;
			this.Judgeanime.CrossFade("walk", 0.1f);
			for (this.JudgeStep = 0; this.JudgeStep < this.NJunit; this.JudgeStep++)
			{
				float ex = this.Judge.position.x + this.JudgeStepX;
				Vector3 ex1 = this.Judge.position;
				ex1.x = ex;
				this.Judge.position = ex1;
				float ex2 = this.Judge.position.z + this.JudgeStepZ;
				Vector3 ex3 = this.Judge.position;
				ex3.z = ex2;
				this.Judge.position = ex3;
				yield return new WaitForSeconds(1.0f / 30);
			}
			for (this.JudgeStep = 0; this.JudgeStep < 3; this.JudgeStep++)
			{
				this.Judge.Rotate(0, 0, 0 - 20 / 3);
				yield return new WaitForSeconds(1.0f / 30);
			}

			this.JudgeStepZ = (this.Jpath3.position.z - this.Jpath2.position.z) / (this.NJunit - 1);
			this.JudgeStepX = (this.Jpath3.position.x - this.Jpath2.position.x) / (this.NJunit - 1);

			for (this.JudgeStep = 0; this.JudgeStep < this.NJunit; this.JudgeStep++)
			{
				float ex4 = this.Judge.position.x + this.JudgeStepX;
				Vector3 ex5 = this.Judge.position;
				ex5.x = ex4;
				this.Judge.position = ex5;
				float ex6 = this.Judge.position.z + this.JudgeStepZ;
				Vector3 ex7 = this.Judge.position;
				ex7.z = ex6;
				this.Judge.position = ex7;
				yield return new WaitForSeconds(1.0f / 30);
			}

			for (this.JudgeStep = 0; this.JudgeStep < 3; this.JudgeStep++)
			{
				this.Judge.Rotate(0, 0, 0 + 20 / 3);
				yield return new WaitForSeconds(1.0f / 30);
			}

			this.JudgeStepZ = (this.Jpath4.position.z - this.Jpath3.position.z) / (2 * this.NJunit - 1);
			this.JudgeStepX = (this.Jpath4.position.x - this.Jpath3.position.x) / (2 * this.NJunit - 1);

			for (this.JudgeStep = 0; this.JudgeStep < 2 * this.NJunit; this.JudgeStep++)
			{
				float ex8 = this.Judge.position.x + this.JudgeStepX;
				Vector3 ex9 = this.Judge.position;
				ex9.x = ex8;
				this.Judge.position = ex9;
				float ex10 = this.Judge.position.z + this.JudgeStepZ;
				Vector3 ex11 = this.Judge.position;
				ex11.z = ex10;
				this.Judge.position = ex11;
				yield return new WaitForSeconds(1.0f / 30);
			}

			this.RJunit = 10;
			float ysg = this.Judgesign.position.y - 10000;
			Vector3 psg = this.Judgesign.position;
			psg.y = ysg;
			this.Judgesign.position = psg;
			for (this.JudgeStep = 0; this.JudgeStep < this.RJunit; this.JudgeStep++)
			{
				this.Judge.Rotate(0, 0, 90 / this.RJunit);
				yield return new WaitForSeconds(1.0f / 30);
			}
			this.Judgeanime.CrossFade("idle", 0.1f);
			this.WolfStepHeight = 0.5f;
			this.WolfCycleCount = 5;
			float yc = this.wolf3.position.y + (10000 - this.WolfStepHeight);
			Vector3 pc = this.wolf3.position;
			pc.y = yc;
			this.wolf3.position = pc;
			this.wolf3a.CrossFade("idle", 0.1f);
			yield return new WaitForSeconds(1);
			this.ModeCounter = 0;
			while (this.WolfCycle < 6)
			{
				if (this.WolfCycle == 3) this.Judgeanime.CrossFade("scarydog", 0.1f);
				for (this.WolfStep = 0; this.WolfStep < this.WolfCycleCount; this.WolfStep++)
				{
					float yr = this.wolf3.position.y + this.WolfStepHeight / this.WolfCycleCount;
					Vector3 pr = this.wolf3.position;
					pr.y = yr;
					this.wolf3.position = pr;
					yield return new WaitForSeconds(1.0f / 30);
				}
				for (this.WolfStep = 0; this.WolfStep < this.WolfCycleCount; this.WolfStep++)
				{
					float yw = this.wolf3.position.y - this.WolfStepHeight / this.WolfCycleCount;
					Vector3 pw = this.wolf3.position;
					pw.y = yw;
					this.wolf3.position = pw;
					yield return new WaitForSeconds(1.0f / 30);
				}
				this.WolfCycle = this.WolfCycle + 1;
			}
			float ygg = this.Judgesign.position.y + 10000;
			Vector3 pgg = this.Judgesign.position;
			pgg.y = ygg;
			this.Judgesign.position = pgg;
			float ygt = this.wolf3.position.y - 10000;
			Vector3 pgt = this.wolf3.position;
			pgt.y = ygt;
			this.wolf3.position = pgt;
			yield return new WaitForSeconds(4.5f);
			this.Judgeanime.CrossFade("sstill2", 0.1f);

			float y4 = this.Radar.position.y + 10000;
			Vector3 p4 = this.Radar.position;
			p4.y = y4;
			this.Radar.position = p4;

			if (this.RadarSound) this.RadarSound.Play();
		}

		if (this.FascistEngaged == 0)
		{
			this.Speed = 0.01f;
			this.FasDelta = 100 * this.Speed;
			this.NewDelta = this.PlanePos.position.x - this.Fascist.position.x + this.vec0.position.x - this.vec1.position.x;

			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetProperty(this.FinalPoint.GetComponent(typeof(shot3script)), "FinalAchieved"), 0))
			{
				if (Mathf.Abs(this.NewDelta) > this.FasDelta)
				{
					this.FascistAnime.CrossFade("walk", 0.1f);
					float y9 = this.Fascist.position.x + this.NewDelta / Mathf.Abs(this.NewDelta) * this.Speed;
					Vector3 p9 = this.Fascist.position;
					p9.x = y9;
					this.Fascist.position = p9;
					yield return new WaitForSeconds(1.0f / 30);
				}
				else
				{
					this.NewDelta = this.PlanePos.position.z - this.Fascist.position.z + this.vec0.position.z - this.vec1.position.z;

					if (Mathf.Abs(this.NewDelta) > this.FasDelta)
					{
						this.FascistAnime.CrossFade("walk", 0.1f);
						float y8 = this.Fascist.position.z + this.NewDelta / Mathf.Abs(this.NewDelta) * this.Speed;
						Vector3 p8 = this.Fascist.position;
						p8.z = y8;
						this.Fascist.position = p8;
						yield return new WaitForSeconds(1.0f / 30);
					}
					else
					{
						this.FascistEngaged = 1;
						this.FascistAnime.CrossFade("land", 0.1f);
						yield return new WaitForSeconds(3 + 1.0f / 3);

						this.RocketStepCount = 12;
						float y5 = this.Fascist.position.x;
						Vector3 p5r = this.rocket.position;
						p5r.x = y5;
						this.rocket.position = p5r;
						float y6 = this.Fascist.position.y;
						Vector3 p6r = this.rocket.position;
						p6r.y = y6;
						this.rocket.position = p6r;
						float y7 = this.Fascist.position.z;
						Vector3 p7r = this.rocket.position;
						p7r.z = y7;
						this.rocket.position = p7r;
						if (this.audio) this.audio.Play();
						for (this.RocketStep = 0; this.RocketStep < this.RocketStepCount * 1.5f; this.RocketStep++)
						{
							float yr5 = this.rocket.position.x + (this.vec1.position.x - this.vec0.position.x) / this.RocketStepCount;
							Vector3 pr5 = this.rocket.position;
							pr5.x = yr5;
							this.rocket.position = pr5;
							float yr6 = this.rocket.position.y + (this.vec1.position.y - this.vec0.position.y) / this.RocketStepCount;
							Vector3 pr6 = this.rocket.position;
							pr6.y = yr6;
							this.rocket.position = pr6;
							float yr7 = this.rocket.position.z + (this.vec1.position.z - this.vec0.position.z) / this.RocketStepCount;
							Vector3 pr7 = this.rocket.position;
							pr7.z = yr7;
							this.rocket.position = pr7;
							yield return new WaitForSeconds(1.0f / 30);
						}
						this.FascistAnime.CrossFade("idle", 0.1f);
						yield return new WaitForSeconds(7);
						this.FascistEngaged = 0;
					}
				}
			}
		}

		if (this.TickCounter == 50)
		{
			this.calc = (this.Player.position.x - this.Playerox) * (this.Player.position.x - this.Playerox) + (this.Player.position.z - this.Playeroz) * (this.Player.position.z - this.Playeroz);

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

			if (this.Mode == 0)
			{
				float ypl = this.Player.position.y + 1;
				Vector3 ppl = this.Player.position;
				ppl.y = ypl;
				this.Player.position = ppl;
			}

			this.PlayerAnime.wrapMode = WrapMode.Loop;
			this.Playerox = this.Player.position.x;
			this.Playeroz = this.Player.position.z;
			this.TickCounter = 0;
		}
		this.TickCounter = this.TickCounter + 1;
		yield return null;
	}
	
	public void Start()
	{
		float y = this.Radar.position.y - 10000;
		Vector3 p = this.Radar.position;
		p.y = y;
		this.Radar.position = p;
	}
	
}
