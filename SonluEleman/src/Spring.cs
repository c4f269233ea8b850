/*
 * Represents a spring attached to one joint. It holds per-direction values in YaySbt or a full 6×6
 * array in FoundStiff, and StiffnessMatrix prefers FoundStiff when it is set. WorkType is a
 * bit-flag set, and Reset, AllJoints and KutleAta fill the element interfaces shared with the
 * other element types.
 */
using System;
using nDocument;
using Genel;

namespace SonluEleman
{
	[global::System.Serializable]
	public class Spring : IReset, IJointed, INamed
	{
		/// <summary>
		/// Each of the six values from 1 to 0x20 holds one bit, so NonLinYay = 0x3F is all six ORed
		/// together (1+2+4+8+16+32 = 63). ZemYay 0x40 is a bit outside that mask, and Linear = 0 is
		/// the empty set and the default for Type.
		/// </summary>
		public enum WorkType
		{
			Linear = 0,
			UxPos = 1,
			UxNeg = 2,
			UyPos = 4,
			UyNeg = 8,
			UzPos = 0x10,
			UzNeg = 0x20,
			NonLinYay = 0x3F,
			ZemYay = 0x40
		}

		private string name;

		public Joint Jnt;

		public WorkType Type;

		public double[] YaySbt;

		public double[,] FoundStiff;

		public byte Active;

		public int AnalNo;

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public bool LinearSpring
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Keeps the caller's array itself, so later writes to that array change this spring.
		/// </summary>
		public Spring(Joint Jnt, double[] YaySbt)
		{
			this.Jnt = Jnt;
			this.YaySbt = YaySbt;
			Active = 1;
		}

		public Spring(Joint Jnt, double kw, Vec2 DirX, double DirXLen, double DirYLen, bool AutoAddMinorDir)
		{
		}

		public void KutleAta(ref byte UseMembMass)
		{
		}

		internal void SetStiffness(double[] values)
		{
			YaySbt = values;
		}

		public double MaxVal()
		{
			// Enumerable.Max throws on an empty YaySbt, and also throws when YaySbt is null.
			return YaySbt.Max();
		}

		/// <summary>Düğümün global 6 serbestliğindeki yay rijitliği: FoundStiff, yoksa YaySbt köşegeni.</summary>
		internal double[,] StiffnessMatrix()
		{
			// Returns the same array, not a copy, so writing into the result changes the spring.
			if (FoundStiff != null)
				return FoundStiff;
			var k = new double[6, 6];
			// Only the first six entries are used and shorter arrays leave the rest zero: YaySbt
			// {10, 20, 30} gives the diagonal 10, 20, 30, 0, 0, 0. When both FoundStiff and YaySbt
			// are null this line throws.
			for (int i = 0; i < YaySbt.Length && i < 6; i++)
				k[i, i] = YaySbt[i];
			return k;
		}

		public override string ToString()
		{
			// ?? binds looser than +, so a null Name yields "Yay " followed by the joint's string
			// form.
			return Name ?? "Yay " + Jnt;
		}

		public void Reset(FEModel fem)
		{
		}

		public Joint[] AllJoints()
		{
			return new[] { Jnt };
		}
	}
}
