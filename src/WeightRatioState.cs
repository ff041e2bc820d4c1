/*
 * Holds string, double, float, int and bool fields that thirty public Mix methods read and
 * overwrite in place. The class defines no Unity message methods, so nothing runs until other code
 * calls a Mix method, and no Mix method calls another. Seven properties wrap the field with the
 * same letter, so ratioE and RatioE, flagB and FlagB and the rest share one value, while the Step
 * properties are auto-properties with their own storage. Each method reads state that earlier
 * calls left behind, so results depend on the order of calls.
 */
using UnityEngine;
using UnityEngine.UI;
public class WeightRatioState : MonoBehaviour
{
	public string textA = "";
	private double ratioA;
	private float weightA;
	private string textB = "";
	public double ratioB;
	public string textC = "";
	private bool flagA = false;
	private int unusedCountA;
	private bool flagB = false;
	public float weightB;
	public int countA;
	public float weightC;
	private string textD = "";
	private int countB;
	public int countC;
	private int unusedCountB;
	private bool flagC = false;
	private int countD;
	public int countE;
	private bool flagD = false;
	private int countF;
	private bool flagE = false;
	private float weightD;
	private double ratioC;
	private double ratioD;
	public int countG;
	private float weightE;
	private double ratioE;
	public int countH;
	public string textE = "";

	public int StepA
	{
		get;
		set;
	}

	public int StepB
	{
		get;
		set;
	}

	public int StepC
	{
		get;
		set;
	}

	public double RatioE
	{
		get
		{
			return this.ratioE;
		}
		set
		{
			this.ratioE = value;
		}
	}

	public int StepD
	{
		get;
		set;
	}

	public int StepE
	{
		get;
		set;
	}

	public int StepF
	{
		get;
		set;
	}

	public int StepG
	{
		get;
		set;
	}

	public int StepH
	{
		get;
		set;
	}

	public int StepI
	{
		get;
		set;
	}

	public bool FlagB
	{
		get
		{
			return this.flagB;
		}
		set
		{
			this.flagB = value;
		}
	}

	public int StepJ
	{
		get;
		set;
	}

	public int StepK
	{
		get;
		set;
	}

	public int StepL
	{
		get;
		set;
	}

	public int StepM
	{
		get;
		set;
	}

	public double RatioB
	{
		get
		{
			return this.ratioB;
		}
		set
		{
			this.ratioB = value;
		}
	}

	public int StepN
	{
		get;
		set;
	}

	public string TextE
	{
		get
		{
			return this.textE;
		}
		set
		{
			this.textE = value;
		}
	}

	public float WeightE
	{
		get
		{
			return this.weightE;
		}
		set
		{
			this.weightE = value;
		}
	}

	public int StepO
	{
		get;
		set;
	}

	public int StepP
	{
		get;
		set;
	}

	public int StepQ
	{
		get;
		set;
	}

	public int StepR
	{
		get;
		set;
	}

	public int StepS
	{
		get;
		set;
	}

	public int StepT
	{
		get;
		set;
	}

	public int StepU
	{
		get;
		set;
	}

	public int StepV
	{
		get;
		set;
	}

	public double RatioC
	{
		get
		{
			return this.ratioC;
		}
		set
		{
			this.ratioC = value;
		}
	}

	public int StepW
	{
		get;
		set;
	}

	public float WeightB
	{
		get
		{
			return this.weightB;
		}
		set
		{
			this.weightB = value;
		}
	}

	/// <summary>
	/// After this method, weightA is 7130, weightE is 7433, weightD is 7062, weightB is 4183 and
	/// textE equals textD; the first weightB uses WeightE and weightD as they were on entry.
	/// </summary>
	public void Mix01()
	{
		this.flagB = (this.flagE || this.flagD);
		this.textC = this.textA;
		this.textC = this.textA;
		this.weightB = this.WeightE - this.weightD;
		this.flagC = (this.flagD || this.flagA);
		this.StepJ = 15162;
		this.countC = 50873;
		this.countB = 63303;
		this.textB = this.textA;
		this.TextE = this.textA;
		this.WeightB = this.weightD;
		this.weightA = this.weightD;
		this.weightA = 7789f;
		this.weightA = 283f;
		this.WeightE = 7433f;
		this.textE = this.textD;
		this.TextE = this.textD;
		this.weightD = 7062f;
		this.WeightB = 4183f;
		this.weightA = 7130f;
	}

	public void Mix02()
	{
		this.StepO = this.StepP - this.StepO;
		this.WeightE = this.weightB;
		this.weightC = this.weightB;
		this.ratioA = this.RatioE;
		this.RatioE = this.RatioE;
		// textC is the format string and textB is argument {0}, so a {1} or an unbalanced brace
		// throws FormatException, even though textA is replaced by textC a few steps later.
		this.textA = string.Format(this.textC, this.textB);
		// A zero StepN gives 0 instead of DivideByZeroException; otherwise division truncates
		// toward zero, e.g. StepU 10 and StepN 3 give 3.
		this.StepU = this.StepN != 0 ? this.StepU / this.StepN : 0;
		// With the toggle below, FlagB ends as flagC && !(flagA && FlagB): flagA and FlagB both
		// true clear it, and both false with flagC true set it.
		this.FlagB = (this.flagA && this.FlagB);
		this.ratioA = this.RatioB + this.RatioC;
		if (this.flagC || this.FlagB)
		{
			this.FlagB = !this.FlagB;
		}
		this.textA = this.textC;
		this.textA = this.textC;
		this.RatioE = this.RatioB;
		this.ratioC = this.RatioB;
	}

	public void Mix03()
	{
		// weightD below becomes weightA + weightC - weightC, e.g. weightA 2 and weightC 3 give
		// weightB 5 and weightD 2, up to float rounding.
		this.WeightB = this.weightA + this.weightC;
		this.countD = this.StepH + this.StepR;
		// A field minus itself gives 0 for a finite value and NaN for infinity or NaN.
		this.weightE = this.WeightE - this.WeightE;
		if (this.flagB && this.flagC)
		{
			this.flagB = !this.flagB;
		}
		this.flagC = (this.flagA || this.FlagB);
		this.textA = this.textD + this.TextE;
		this.StepB = this.StepB + this.StepV;
		this.weightD = this.weightB - this.weightC;
		this.textC = this.textE + this.textE;
		if (this.flagE && this.flagA)
		{
			this.flagB = !this.flagB;
		}
	}

	public void Mix04()
	{
		// Both toggles here test flagB and flagC, which nothing in between changes, so flagE and
		// flagA flip together or not at all.
		if (this.flagB && this.flagC)
		{
			this.flagE = !this.flagE;
		}
		this.RatioB = this.RatioE;
		this.RatioB = this.RatioE;
		this.RatioC = this.RatioB * this.ratioA;
		// textE is both the format and its argument; textE ends as string.Format(textC, textB),
		// but every Format call still runs and can throw.
		this.TextE = string.Format(this.textE, this.TextE);
		// weightE backs WeightE, so 8250 and 9883 are both replaced by weightD + weightB, with
		// weightB ending at 9114 and weightA at 3354.
		this.WeightE = 8250f;
		this.weightB = 588f;
		this.weightB = 1630f;
		this.weightA = 3354f;
		this.weightB = 9114f;
		this.weightE = 9883f;
		this.textE = this.textA + this.textA;
		this.WeightE = this.weightD + this.WeightB;
		this.TextE = string.Format(this.textC, this.textB);
		if (this.FlagB && this.flagC)
		{
			this.flagA = !this.flagA;
		}
	}

	public void Mix05()
	{
		// Leaves flagC true only if it was true and flagA is false.
		if (this.flagC)
		{
			this.flagC = !this.flagA;
		}
		this.ratioB = this.RatioB * this.RatioC;
		// ratioA now equals ratioE, so RatioE = ratioE + ratioA doubles it (3 becomes 6), while
		// ratioC takes the old value squared (9).
		this.ratioA = this.ratioE;
		this.RatioB = this.ratioE;
		if (this.FlagB)
		{
			this.flagD = !this.flagE;
		}
		// These two toggles make flagA end equal to flagC: the first always leaves flagA false,
		// and the second sets it only when flagC is true.
		if (this.flagA || this.flagA)
		{
			this.flagA = !this.flagA;
		}
		this.ratioC = this.RatioE * this.RatioE;
		this.RatioE = this.ratioE + this.ratioA;
		this.weightC = this.WeightE + this.weightE;
		this.weightD = this.WeightE * this.weightB;
		if (this.flagC || this.flagA)
		{
			this.flagA = !this.flagA;
		}
	}

	public void Mix06()
	{
		this.textD = this.TextE;
		this.textC = this.TextE;
		// Runs StepH times, none if zero or negative; countF 0 and StepH 3 add 1 + 2 + 3 = 6 to
		// StepN. Default unchecked int arithmetic wraps on overflow.
		for (int i = 0; i < this.StepH; i++)
		{
			this.countF++;
			this.StepN += this.countF;
		}
		this.weightE = 3398f;
		this.weightA = 1619f;
		this.weightB = 3638f;
		if (this.flagB && this.flagB)
		{
			this.flagA = !this.flagA;
		}
		if (this.flagC)
		{
			this.flagC = !this.flagB;
		}
		// With the constants above this is 3398 + 3638 = 7036.
		this.weightE = this.weightE + this.weightB;
		this.textC = this.textA + this.textB;
		// When flagE is set, FlagB is replaced by the inverse of flagD.
		this.FlagB = (this.flagD || this.FlagB);
		if (this.flagE)
		{
			this.FlagB = !this.flagD;
		}
		// Same running sum over StepL passes, adding each incremented StepM into StepC.
		for (int i = 0; i < this.StepL; i++)
		{
			this.StepM++;
			this.StepC += this.StepM;
		}
	}

	public void Mix07()
	{
		// textA, textC, textD, textE and TextE all end equal to textC as it was on entry, because
		// textC goes into TextE and is copied back.
		this.TextE = this.textC;
		this.textA = this.textC;
		this.flagA = (this.flagD && this.flagB);
		this.WeightB = this.weightE;
		this.weightD = this.weightE;
		this.textC = this.textE;
		this.TextE = this.textE;
		this.TextE = this.textE;
		this.TextE = this.textE;
		this.ratioC = this.RatioE + this.RatioB;
		this.textE = this.textC;
		this.textD = this.textC;
		this.StepN = this.StepI - this.StepS;
		// WeightB was just set to weightE, so this is weightE times weightC.
		this.weightC = this.WeightB * this.weightC;
		if (this.flagC && this.FlagB)
		{
			this.flagD = !this.flagD;
		}
	}

	public void Mix08()
	{
		// ratioE is set to 475 a few steps later; ratioB is 6693 when RatioC is divided by it,
		// giving 517 / 6693, about 0.0772.
		this.ratioE = this.RatioE + this.ratioC;
		this.RatioB = 6693.0;
		this.ratioC = 517.0;
		this.ratioE = 475.0;
		this.flagC = (this.FlagB || this.flagD);
		this.StepU = this.countF - this.StepI;
		if (this.flagB)
		{
			this.flagC = !this.flagD;
		}
		// A zero StepG gives 0 rather than throwing.
		this.StepJ = this.StepG != 0 ? this.StepT / this.StepG : 0;
		this.weightD = 7541f;
		this.weightA = 7540f;
		this.weightA = 3663f;
		this.RatioC = this.RatioC / this.ratioB;
		this.TextE = string.Format(this.textD, this.textC);
		// Leaves flagE as !flagE && flagB.
		if (this.flagB || this.flagE)
		{
			this.flagE = !this.flagE;
		}
	}

	public void Mix09()
	{
		this.StepR = this.StepT;
		this.StepH = this.StepT;
		this.FlagB = (this.flagE || this.FlagB);
		// Runs StepC times, adding each incremented StepA into StepW.
		for (int i = 0; i < this.StepC; i++)
		{
			this.StepA++;
			this.StepW += this.StepA;
		}
		// This is replaced by flagB || FlagB, which is just flagB; the toggle after that always
		// leaves flagE false, so a set flagA makes flagB true.
		this.flagE = (this.flagC || this.flagD);
		this.ratioB = this.ratioC;
		this.RatioE = this.ratioC;
		this.flagE = (this.flagB || this.FlagB);
		// Double division never throws: a zero ratioA gives infinity or NaN.
		this.ratioA = this.ratioD / this.ratioA;
		if (this.FlagB || this.flagE)
		{
			this.flagE = !this.flagE;
		}
		if (this.flagA)
		{
			this.flagB = !this.flagE;
		}
		this.RatioE = this.RatioB * this.ratioD;
	}

	public void Mix10()
	{
		this.flagE = (this.flagE && this.flagA);
		this.flagA = (this.flagC || this.FlagB);
		this.textC = string.Format(this.textC, this.textD);
		this.RatioC = this.RatioC * this.RatioB;
		this.StepW = this.StepW;
		this.StepJ = this.StepW;
		// weightE is replaced by WeightE = 2576, and weightC ends at 1874 and weightB at 662.
		this.weightA = this.weightC - this.weightE;
		this.TextE = string.Format(this.TextE, this.textB);
		this.weightE = this.weightC;
		this.weightC = this.weightC;
		this.ratioA = this.ratioD;
		this.ratioB = this.ratioD;
		this.WeightB = 662f;
		this.weightC = 1874f;
		this.WeightE = 2576f;
	}

	public void Mix11()
	{
		// textC is replaced at the end by TextE + textD, but this Format still runs and can throw.
		this.textC = string.Format(this.textB, this.textE);
		this.ratioB = 7317.0;
		this.RatioE = 2927.0;
		this.ratioB = 2747.0;
		this.StepV = 32090;
		this.StepM = 68262;
		this.countC = 49561;
		// ratioB and RatioB are one field, so this is 2747 / 2747 = 1, later replaced by 9326;
		// ratioB ends at 5384 and RatioE at 2927.
		this.ratioC = this.ratioB / this.RatioB;
		this.textD = this.textA;
		this.textA = this.textA;
		this.WeightE = 2837f;
		this.weightD = 4329f;
		this.weightB = 9788f;
		this.StepC = this.StepH * this.StepQ;
		this.ratioC = 9326.0;
		this.RatioB = 5384.0;
		this.ratioA = 2494.0;
		this.flagC = (this.flagB && this.flagB);
		this.textC = this.TextE + this.textD;
	}

	public void Mix12()
	{
		this.textA = this.textB + this.textB;
		// weightE and WeightE share storage, so 524 remains, and weightC ends as 524 + weightD.
		this.weightE = 5537f;
		this.WeightE = 524f;
		this.weightC = 4419f;
		if (this.flagE)
		{
			this.flagA = !this.FlagB;
		}
		this.weightC = this.weightC - this.weightA;
		this.weightD = this.weightD;
		this.weightA = this.weightD;
		this.countA = 15976;
		this.StepV = 18708;
		this.StepG = 95081;
		// With the toggle after it, flagE ends as flagB && !flagC.
		this.flagE = (this.flagC || this.flagB);
		this.RatioC = this.RatioC;
		this.RatioE = this.RatioC;
		this.weightC = this.weightE + this.weightD;
		if (this.flagE && this.flagC)
		{
			this.flagE = !this.flagE;
		}
	}

	public void Mix13()
	{
		// Leaves flagE as !flagE && flagD.
		if (this.flagD || this.flagE)
		{
			this.flagE = !this.flagE;
		}
		this.WeightB = 2215f;
		this.weightB = 174f;
		this.weightE = 9591f;
		this.ratioD = this.ratioD * this.RatioC;
		// StepF 50000 gives 2500000000, past int.MaxValue, so countE wraps to -1794967296.
		this.countE = this.StepF * this.StepF;
		this.FlagB = (this.flagA || this.flagB);
		this.StepS = this.countH + this.StepQ;
		// 1 for any non-zero finite weightC, NaN for 0 or infinity; this replaces the 2215 and 174
		// above.
		this.WeightB = this.weightC / this.weightC;
		// Only the last of these writes remains, so ratioB becomes ratioA squared.
		this.ratioB = this.RatioB + this.RatioB;
		this.ratioB = this.RatioC + this.ratioD;
		this.ratioB = this.ratioA * this.ratioA;
	}

	public void Mix14()
	{
		this.textA = this.textA + this.textD;
		this.StepS = 19257;
		this.countD = 53351;
		this.StepG = 46680;
		this.weightC = 9192f;
		this.weightB = 6330f;
		this.WeightB = 8193f;
		// StepS restarts at 19257, e.g. StepU 0 and StepD 2 end with StepU 2 and StepS 19257 + 1 +
		// 2 = 19260.
		for (int i = 0; i < this.StepD; i++)
		{
			this.StepU++;
			this.StepS += this.StepU;
		}
		this.ratioC = this.ratioC + this.ratioA;
		// textA, textB, textC and textD all end equal to textE.
		this.textC = this.textE;
		this.textA = this.textE;
		// WeightB is 8193 here, so weightD is 8193 minus WeightE, and WeightB then becomes 8193
		// times weightA.
		this.weightD = this.weightB - this.WeightE;
		this.textB = this.textC;
		this.textD = this.textC;
		this.WeightB = this.WeightB * this.weightA;
		if (this.flagB)
		{
			this.flagA = !this.flagC;
		}
	}

	public void Mix15()
	{
		this.textA = string.Format(this.textD, this.textB);
		// WeightB ends as weightD - (weightD + weightC): weightD 5 and weightC 2 give 7, then -2.
		this.WeightB = this.weightD + this.weightC;
		// weightE backs WeightE, so WeightE below becomes weightC - weightA * weightD.
		this.weightE = this.weightA * this.weightD;
		this.textA = string.Format(this.TextE, this.textB);
		this.WeightE = this.weightC - this.WeightE;
		this.textB = this.textA + this.textE;
		this.WeightB = this.weightD - this.WeightB;
		// flagA ends as flagD && flagB && !flagC.
		this.flagA = (this.flagD && this.flagB);
		this.RatioC = this.ratioD / this.ratioE;
		if (this.flagA)
		{
			this.flagA = !this.flagC;
		}
	}

	public void Mix16()
	{
		this.countE = this.StepT;
		this.StepH = this.StepT;
		this.ratioB = this.ratioC;
		this.RatioC = this.ratioC;
		this.StepL = this.countD;
		this.countB = this.countD;
		// WeightE and weightE are one field, so weightD is its square.
		this.weightD = this.WeightE * this.weightE;
		this.flagB = (this.flagD && this.flagD);
		// flagA ends false when flagC is false; otherwise it ends true exactly when flagA and
		// flagD were equal on entry.
		if (this.flagC && this.flagD)
		{
			this.flagA = !this.flagA;
		}
		this.textC = this.textE;
		this.textE = this.textE;
		this.flagA = (this.flagC && this.flagA);
		this.weightB = 9516f;
		this.weightA = 871f;
		this.weightC = 968f;
		if (this.flagC || this.flagA)
		{
			this.flagA = !this.flagA;
		}
	}

	public void Mix17()
	{
		this.textE = string.Format(this.textA, this.textC);
		// Runs StepK times, adding each incremented StepV into countH.
		for (int i = 0; i < this.StepK; i++)
		{
			this.StepV++;
			this.countH += this.StepV;
		}
		this.textB = this.textE + this.textB;
		this.countF = this.StepF - this.countG;
		// ratioD ends at 2839, weightC at 5639 and RatioB at 687.
		this.ratioC = 4463.0;
		this.ratioA = 5262.0;
		this.ratioD = 1833.0;
		// flagA && flagA is flagA, so FlagB flips whenever flagA is set.
		if (this.flagA && this.flagA)
		{
			this.FlagB = !this.FlagB;
		}
		this.StepM = this.countD * this.StepJ;
		this.TextE = this.textB + this.textC;
		this.weightC = 2660f;
		this.weightB = 7881f;
		this.weightC = 5639f;
		this.ratioD = 2839.0;
		this.RatioB = 9616.0;
		this.RatioB = 687.0;
	}

	public void Mix18()
	{
		this.flagD = (this.flagE || this.flagB);
		this.countF = this.StepT - this.StepF;
		// A field minus itself gives 0 when finite; the same holds for ratioE below.
		this.ratioC = this.ratioE - this.ratioE;
		this.textE = this.textC;
		this.textC = this.textC;
		this.WeightE = this.weightC * this.weightC;
		this.textA = this.textA;
		this.textD = this.textA;
		// Leaves flagE as !flagE && flagA.
		if (this.flagA || this.flagE)
		{
			this.flagE = !this.flagE;
		}
		this.ratioE = this.ratioE - this.RatioE;
		// A zero StepK gives 0; StepO 7 and StepK 2 give 3.
		this.StepP = this.StepK != 0 ? this.StepO / this.StepK : 0;
		if (this.flagD && this.flagD)
		{
			this.flagC = !this.flagC;
		}
	}

	public void Mix19()
	{
		this.FlagB = (this.FlagB || this.FlagB);
		// These divide weightB and then weightE by themselves, but WeightE is soon set to 9269.
		this.weightE = this.weightB / this.WeightB;
		this.WeightE = this.WeightE * this.weightE;
		this.weightC = 9338f;
		this.weightB = 7835f;
		this.WeightE = 9269f;
		// Runs countH times, adding each incremented StepM into StepR.
		for (int i = 0; i < this.countH; i++)
		{
			this.StepM++;
			this.StepR += this.StepM;
		}
		this.textC = this.textB;
		this.TextE = this.textB;
		// ratioE and RatioE are one field, so ratioD is 0 for a finite value.
		this.ratioD = this.ratioE - this.RatioE;
		this.weightD = this.WeightE;
		this.weightA = this.WeightE;
		this.textA = this.textC + this.textB;
		// 9269 * 9269 = 85914361 has no exact float value, so 85914360 is stored.
		this.weightA = this.weightE * this.weightA;
	}

	public void Mix20()
	{
		// An int minus itself is always 0.
		this.StepW = this.StepD - this.StepD;
		this.textA = this.TextE + this.textE;
		this.ratioD = this.ratioD * this.RatioE;
		this.ratioB = 5625.0;
		this.ratioC = 3829.0;
		this.RatioC = 4676.0;
		this.StepN = this.StepS + this.StepB;
		// 1 for a non-zero finite ratioA, NaN for 0, infinity or NaN.
		this.ratioA = this.ratioA / this.ratioA;
		// textE ends as its entry value followed by textB twice, because textA becomes textB
		// before the last append.
		this.textE = this.textE + this.textB;
		// flagE || flagE is flagE, so flagE always ends false.
		if (this.flagE || this.flagE)
		{
			this.flagE = !this.flagE;
		}
		this.textB = this.textB;
		this.textA = this.textB;
		this.textE = this.textE + this.textA;
	}

	public void Mix21()
	{
		if (this.flagD)
		{
			this.flagA = !this.FlagB;
		}
		if (this.flagD || this.flagE)
		{
			this.flagE = !this.flagE;
		}
		this.RatioE = this.ratioE;
		this.RatioE = this.ratioE;
		// Runs StepI times, adding each incremented StepT into StepC; StepT is then replaced by
		// countG - StepN.
		for (int i = 0; i < this.StepI; i++)
		{
			this.StepT++;
			this.StepC += this.StepT;
		}
		// WeightB ends as 3108 + weightD, and WeightE ends at 7665.
		this.WeightB = 7188f;
		this.WeightE = 7665f;
		this.weightC = 3108f;
		if (this.flagA)
		{
			this.flagB = !this.flagD;
		}
		// TextE is replaced on the next line, but this Format still runs.
		this.TextE = string.Format(this.textB, this.textA);
		this.TextE = this.textC + this.textE;
		this.StepT = this.countG - this.StepN;
		this.WeightB = this.weightC + this.weightD;
	}

	public void Mix22()
	{
		// Leaves flagD as flagD && !flagC.
		if (this.flagD && this.flagC)
		{
			this.flagD = !this.flagD;
		}
		this.StepK = this.countE * this.StepF;
		if (this.flagA)
		{
			this.FlagB = !this.flagE;
		}
		// Uses weightA before it is reset to 6297.
		this.weightC = this.weightC * this.weightA;
		this.WeightB = 5589f;
		this.weightE = 2820f;
		this.weightA = 6297f;
		// weightE was just set to 2820, so WeightE becomes 5589 - 2820 = 2769.
		this.WeightE = this.WeightB - this.weightE;
		this.RatioE = 2078.0;
		this.ratioC = 3904.0;
		this.RatioB = 6582.0;
		this.textC = this.textC + this.textA;
		// RatioC is 3904 here, so ratioC becomes 3904 / ratioD.
		this.ratioC = this.RatioC / this.ratioD;
		if (this.FlagB && this.flagA)
		{
			this.flagC = !this.flagC;
		}
	}

	public void Mix23()
	{
		// Leaves FlagB as !FlagB && flagD.
		if (this.flagD || this.FlagB)
		{
			this.FlagB = !this.FlagB;
		}
		this.ratioA = this.ratioD;
		this.ratioA = this.ratioD;
		this.StepM = 70728;
		this.StepF = 81189;
		this.StepJ = 92359;
		this.weightB = this.weightB + this.weightE;
		this.textB = this.textA;
		this.textC = this.textA;
		this.WeightE = this.weightC / this.WeightE;
		// A set flagB clears flagA.
		if (this.flagB)
		{
			this.flagA = !this.flagB;
		}
		if (this.flagE || this.flagC)
		{
			this.flagC = !this.flagC;
		}
		// StepM is 70728 here, so from StepP 0 this adds 2501260356 to StepT, beyond int.MaxValue,
		// and StepT wraps.
		for (int i = 0; i < this.StepM; i++)
		{
			this.StepP++;
			this.StepT += this.StepP;
		}
		this.ratioB = this.ratioB / this.ratioC;
	}

	public void Mix24()
	{
		this.weightA = 6308f;
		this.weightB = 6264f;
		this.WeightB = 3549f;
		// RatioB is replaced by RatioC * ratioA, and StepI is replaced by countF.
		this.RatioB = this.RatioC - this.ratioC;
		this.StepI = this.countA - this.countE;
		this.RatioB = this.RatioC * this.ratioA;
		this.StepD = this.StepA + this.StepS;
		// StepQ passes add each incremented countE into countB, and countC passes add each
		// incremented StepE into StepL.
		for (int i = 0; i < this.StepQ; i++)
		{
			this.countE++;
			this.countB += this.countE;
		}
		for (int i = 0; i < this.countC; i++)
		{
			this.StepE++;
			this.StepL += this.StepE;
		}
		this.flagA = (this.flagD && this.flagE);
		this.StepI = this.countF;
		this.StepW = this.countF;
		// textD is both the format and its argument.
		this.textD = string.Format(this.textD, this.textD);
	}

	public void Mix25()
	{
		this.StepW = this.StepF;
		this.StepN = this.StepF;
		this.ratioB = this.ratioD + this.ratioB;
		// flagB and FlagB are one field, so FlagB ends false, flagA is false on the next line, and
		// flagA then becomes flagC.
		if (this.flagB || this.FlagB)
		{
			this.FlagB = !this.FlagB;
		}
		this.flagA = (this.FlagB && this.flagB);
		// A set flagC clears flagD; a flagD that is still set then makes flagE true, since FlagB
		// is now false.
		if (this.flagC)
		{
			this.flagD = !this.flagC;
		}
		this.weightC = this.WeightE;
		this.weightD = this.WeightE;
		this.flagA = (this.FlagB || this.flagC);
		this.ratioE = 5085.0;
		this.RatioB = 4880.0;
		this.ratioE = 5640.0;
		if (this.flagD)
		{
			this.flagE = !this.FlagB;
		}
		this.textB = this.textB + this.textB;
	}

	public void Mix26()
	{
		if (this.flagA)
		{
			this.flagE = !this.flagB;
		}
		// weightB 2 and weightE 3 give 6, then 9.
		this.weightB = this.weightB * this.weightE;
		this.WeightB = this.WeightE + this.WeightB;
		this.textA = this.textC + this.TextE;
		this.ratioC = this.ratioD;
		this.RatioC = this.ratioD;
		// Leaves flagD as !flagD && flagA.
		if (this.flagA || this.flagD)
		{
			this.flagD = !this.flagD;
		}
		this.textC = this.textB;
		this.textB = this.textB;
		// ratioC equals ratioD, so ratioD 2 and ratioE 4 give RatioE 8 and ratioB 0.25.
		this.RatioE = this.ratioD * this.ratioE;
		this.ratioB = this.ratioC / this.ratioE;
		this.flagA = (this.flagA && this.flagA);
	}

	public void Mix27()
	{
		this.textA = this.TextE + this.textD;
		this.weightB = this.WeightE - this.weightB;
		this.weightB = this.weightC * this.weightD;
		this.textE = this.TextE;
		this.textA = this.TextE;
		// A zero StepW gives 0.
		this.countA = this.StepW != 0 ? this.StepN / this.StepW : 0;
		this.textB = string.Format(this.textB, this.textB);
		this.countC = this.StepL * this.StepT;
		this.FlagB = (this.FlagB || this.flagD);
		this.textA = this.textB;
		this.textD = this.textB;
		// Runs StepM times, adding each incremented StepT into StepN.
		for (int i = 0; i < this.StepM; i++)
		{
			this.StepT++;
			this.StepN += this.StepT;
		}
	}

	public void Mix28()
	{
		this.WeightE = this.weightD * this.WeightB;
		this.flagB = (this.flagE && this.flagA);
		if (this.flagB)
		{
			this.flagD = !this.flagB;
		}
		this.StepR = this.StepG;
		this.StepN = this.StepG;
		// TextE is both the format and its argument.
		this.textB = string.Format(this.TextE, this.TextE);
		this.textD = this.textE + this.textA;
		this.textE = this.textC;
		this.textD = this.textC;
		// RatioE minus itself gives 0 when finite.
		this.ratioB = this.RatioE - this.RatioE;
		this.StepF = this.StepH - this.StepB;
		if (this.FlagB && this.flagD)
		{
			this.FlagB = !this.FlagB;
		}
	}

	public void Mix29()
	{
		this.StepT = this.StepU + this.countE;
		this.WeightB = this.weightB - this.weightA;
		this.textC = this.textD;
		this.textE = this.textD;
		this.ratioB = this.RatioC + this.ratioD;
		this.StepM = 1313;
		this.StepU = 53013;
		this.countG = 90387;
		// Uses the WeightB just computed, weightB - weightA.
		this.weightE = this.WeightB * this.weightA;
		// Each toggle sees the flags left by the one before: with only flagE set, flagA becomes
		// true, then flagB and flagD become true.
		if (this.flagA || this.flagB)
		{
			this.flagB = !this.flagB;
		}
		if (this.flagE || this.flagA)
		{
			this.flagA = !this.flagA;
		}
		if (this.flagE || this.flagB)
		{
			this.flagB = !this.flagB;
		}
		this.flagD = (this.flagA || this.flagC);
	}

	public void Mix30()
	{
		// ratioD passes 1742 and 2004 - 26 = 1978, then ends at 2004.
		this.ratioD = this.ratioD / this.RatioE;
		this.RatioE = 26.0;
		this.RatioB = 2004.0;
		this.ratioD = 1742.0;
		this.ratioD = this.ratioB - this.RatioE;
		this.weightC = this.weightA - this.weightC;
		// flagA flips whenever flagD is set; flagD then stays set only if flagA is now true.
		if (this.flagD && this.flagD)
		{
			this.flagA = !this.flagA;
		}
		// countE ends at 46753, like StepV and StepC.
		this.countE = 19492;
		this.StepV = 46753;
		this.StepB = 97645;
		this.ratioD = this.ratioB;
		this.ratioD = this.ratioB;
		this.flagD = (this.flagD && this.flagA);
		this.StepC = this.StepV;
		this.countE = this.StepV;
		this.TextE = this.TextE;
		this.TextE = this.TextE;
	}
}
