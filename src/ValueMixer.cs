/*
 * Keeps a set of numeric, text and boolean fields and changes them through thirty public Step
 * methods. Each method returns nothing and only reads and overwrites the shared fields, using
 * arithmetic, concatenation, string.Format, conditional flag flips and counting loops. Results
 * exist only in the fields, so what a call produces depends on every earlier call and on the order
 * of calls. Five properties (CountE, CountL, FlagK, TextG, TextH) store nothing of their own and
 * read and write CountB, intC, flagH, textB and textC, so a write under one name shows up under
 * the other. Integer divisions throw DivideByZeroException on a zero divisor, and string.Format
 * throws on null or malformed format strings.
 */
using UnityEngine;
using UnityEngine.UI;

internal class ValueMixer
{
	public void Step1()
	{
		this.flagB = (this.FlagG && this.flagJ);
		if (this.FlagA)
		{
			this.flagI = !this.flagI;
		}
		this.floatA = this.floatA * this.floatA;
		// TextH and TextG are textC and textB, so this line and the next both copy textB into
		// textC.
		this.TextH = this.TextG;
		this.textC = this.TextG;
		this.valueA = 8134.0;
		this.valueC = 3411.0;
		this.valueC = 3189.0;
		this.textF = this.TextH + this.textB;
		this.valueA = this.ValueD;
		this.valueA = this.ValueD;
		// TextD is both the format and its argument: for TextD "a{0}" the result is "aa{0}".
		this.TextG = string.Format(this.TextD, this.TextD);
		if (this.flagE && this.flagH)
		{
			this.flagI = !this.flagI;
		}
		// FlagK writes flagH, so this replaces the flagH value that was tested just above.
		this.FlagK = (this.FlagC || this.flagB);
	}

	public void Step2()
	{
		this.TextG = string.Format(this.textF, this.TextH);
		// Integer division truncates toward zero (7 / 2 gives 3) and throws when CountK is 0.
		this.CountZ = this.CountW / this.CountK;
		if (this.flagH)
		{
			this.FlagC = !this.flagH;
		}
		this.TextD = this.textC + this.textB;
		// CountC climbs once per pass and CountZ adds each new value: from CountC 0 with TotalC 3,
		// CountZ gains 1 + 2 + 3 = 6.
		for (int i = 0; i < this.TotalC; i++)
		{
			this.CountC++;
			this.CountZ += this.CountC;
		}
		this.valueA = this.valueB + this.valueA;
		this.CountC = this.TotalB + this.CountF;
		this.TextG = this.TextH;
		this.textB = this.TextH;
		this.TextG = this.textC + this.TextG;
		// If flagH is true it is flipped to false, and if it is false it stays false, so flagH is
		// false after this block.
		if (this.flagH || this.flagH)
		{
			this.flagH = !this.flagH;
		}
	}

	public void Step3()
	{
		this.floatA /= this.FloatB;
		this.valueC = 8319.0;
		this.valueB = 3476.0;
		this.ValueD = 2277.0;
		if (this.FlagG || this.FlagG)
		{
			this.FlagG = !this.FlagG;
		}
		// The result is 1.0 for any nonzero finite valueA. Double division does not throw.
		this.valueB = this.valueA / this.valueA;
		this.floatA = this.FloatB + this.floatA;
		this.CountS = this.CountX * this.CountT;
		// Only the last of these three assignments sticks, so FloatB ends as floatA squared.
		this.FloatB = this.floatA - this.floatA;
		this.FloatB = this.floatA / this.FloatB;
		this.FloatB = this.floatA * this.floatA;
		// FlagK reads flagH.
		if (this.FlagK)
		{
			this.flagD = !this.FlagF;
		}
	}

	public void Step4()
	{
		this.valueC = this.ValueD * this.ValueD;
		// The assignment goes to flagH through FlagK.
		this.FlagK = (this.FlagC || this.flagH);
		this.FloatB = this.FloatB - this.floatA;
		this.valueC /= this.valueB;
		// This assigns textB + textF to textC.
		this.textC = this.TextG + this.textF;
		this.FloatB = this.FloatB - this.floatA;
		this.CountR = this.CountG / this.CountP;
		this.TextG = this.TextD;
		this.TextH = this.TextD;
		this.valueB = this.valueA + this.valueB;
		// In the default unchecked context an int product that overflows wraps around instead of
		// throwing.
		this.intA = this.intD * this.CountH;
	}

	public void Step5()
	{
		// CountL stores into intC, so intC also takes intA.
		this.TotalC = this.intA;
		this.CountL = this.intA;
		if (this.FlagA)
		{
			this.flagB = !this.flagE;
		}
		this.floatA = this.floatA;
		this.FloatB = this.floatA;
		this.CountU = this.CountU * this.TotalD;
		this.TextG = this.TextA;
		this.TextD = this.TextA;
		this.ValueD = this.valueC / this.valueC;
		this.FloatB = this.floatA;
		this.FloatB = this.floatA;
		this.textF = this.TextD + this.textF;
		// CountE writes CountB, so CountB becomes 57490.
		this.CountI = 28336;
		this.intD = 24643;
		this.CountE = 57490;
		this.textB = string.Format(this.TextG, this.TextD);
	}

	public void Step6()
	{
		this.valueB = this.ValueD + this.valueB;
		this.textB = this.TextG + this.textC;
		this.TextH = this.textB;
		this.textB = this.textB;
		this.FlagC = (this.FlagF && this.flagE);
		this.valueA = this.ValueD / this.valueB;
		this.floatA = this.FloatB - this.floatA;
		if (this.flagJ)
		{
			this.flagJ = !this.flagI;
		}
		this.flagI = (this.FlagA || this.FlagG);
		this.CountH = this.CountI;
		this.CountO = this.CountI;
		// Integer division throws when CountG is 0.
		this.CountX = this.TotalC / this.CountG;
	}

	public void Step7()
	{
		this.ValueD = this.valueC / this.valueC;
		this.valueA = this.valueC + this.valueC;
		this.flagH = (this.flagI || this.FlagC);
		if (this.flagJ)
		{
			this.FlagK = !this.FlagC;
		}
		this.CountR = this.CountR;
		this.CountW = this.CountR;
		if (this.flagE || this.flagH)
		{
			this.flagH = !this.flagH;
		}
		this.FlagK = (this.flagJ && this.FlagK);
		this.ValueD = 603.0;
		this.valueC = 8678.0;
		this.valueA = 2189.0;
		this.TextH = string.Format(this.textB, this.TextA);
		// CountS climbs TotalA times and TotalC adds each new value. The loop bound is read again
		// on every pass.
		for (int i = 0; i < this.TotalA; i++)
		{
			this.CountS++;
			this.TotalC += this.CountS;
		}
	}

	public void Step8()
	{
		this.TextH = this.TextH;
		this.textC = this.TextH;
		if (this.FlagF && this.flagE)
		{
			this.FlagA = !this.FlagA;
		}
		this.floatA += this.floatA;
		this.textB = string.Format(this.TextD, this.TextG);
		this.ValueD = 1594.0;
		this.valueB = 2501.0;
		this.valueA = 7860.0;
		// CountE writes CountB, so CountB becomes 87391.
		this.CountE = 87391;
		this.TotalA = 77555;
		this.CountJ = 53391;
		if (this.flagI && this.FlagA)
		{
			this.flagH = !this.flagH;
		}
		// CountL stores into intC.
		this.CountL = this.CountM * this.CountK;
		if (this.FlagA && this.FlagG)
		{
			this.FlagC = !this.FlagC;
		}
		this.TextD = string.Format(this.TextD, this.TextH);
	}

	public void Step9()
	{
		this.textB = string.Format(this.textC, this.TextA);
		this.flagD = (this.flagH && this.FlagG);
		this.TextE = this.TextE;
		this.TextD = this.TextE;
		// intC is the storage behind CountL.
		this.CountW = this.intC - this.CountW;
		this.floatA = this.FloatB * this.floatA;
		// Integer division throws when CountZ is 0.
		this.CountQ = this.CountV / this.CountZ;
		this.FloatB = this.FloatB;
		this.floatA = this.FloatB;
		this.valueB = this.valueA + this.valueB;
		// These lines leave TextD, TextH (textC) and TextA all holding TextE.
		this.TextD = this.TextE;
		this.TextH = this.TextE;
		this.TextA = this.TextD;
		this.TextD = this.TextD;
	}

	public void Step10()
	{
		this.textB = string.Format(this.TextA, this.textF);
		if (this.flagE || this.flagB)
		{
			this.flagB = !this.flagB;
		}
		if (this.flagI && this.flagH)
		{
			this.FlagK = !this.FlagK;
		}
		// CountF climbs CountY times and CountG adds each new value.
		for (int i = 0; i < this.CountY; i++)
		{
			this.CountF++;
			this.CountG += this.CountF;
		}
		this.TextA = this.TextH + this.TextA;
		if (this.flagJ && this.FlagA)
		{
			this.flagB = !this.flagB;
		}
		// This uses flagB after the two possible flips above.
		this.flagI = (this.flagB && this.FlagG);
		this.valueA -= this.ValueD;
		this.flagD = (this.FlagK && this.flagH);
		this.flagD = (this.FlagK || this.flagE);
	}

	public void Step11()
	{
		this.ValueD = this.valueB + this.valueB;
		// intA climbs CountV times and CountS adds each new value.
		for (int i = 0; i < this.CountV; i++)
		{
			this.intA++;
			this.CountS += this.intA;
		}
		this.FloatB = this.floatA / this.floatA;
		if (this.flagE || this.FlagC)
		{
			this.FlagC = !this.FlagC;
		}
		if (this.flagB || this.flagH)
		{
			this.flagH = !this.flagH;
		}
		this.textC = this.TextG;
		this.TextD = this.TextG;
		if (this.FlagK)
		{
			this.FlagC = !this.FlagG;
		}
		this.FloatB = this.floatA / this.FloatB;
		// intD and CountU both take intB.
		this.CountU = this.intB;
		this.intD = this.intB;
		this.TextA = this.textC;
		this.TextA = this.textC;
	}

	public void Step12()
	{
		// Integer division throws when CountD is 0.
		this.CountB = this.TotalC / this.CountD;
		this.FloatB = this.FloatB * this.FloatB;
		this.TotalD = 76398;
		this.CountI = 3309;
		this.CountQ = 12116;
		this.CountK = 35163;
		// CountL stores into intC.
		this.CountL = 64191;
		this.intB = 15210;
		this.valueC = this.valueB;
		this.valueA = this.valueB;
		this.ValueD = 9382.0;
		this.valueA = 4476.0;
		this.ValueD = 5236.0;
		this.intA = this.CountG / this.CountU;
		this.CountX = 51175;
		this.CountG = 13093;
		this.CountH = 3562;
		// CountK is 35163 at this point, so CountS becomes 35163 + intA.
		this.CountS = this.CountK + this.intA;
		if (this.FlagK && this.flagE)
		{
			this.FlagA = !this.FlagA;
		}
	}

	public void Step13()
	{
		this.ValueD = 4333.0;
		this.valueC = 5073.0;
		this.valueA = 6924.0;
		// CountI climbs CountG times and intE adds each new value.
		for (int i = 0; i < this.CountG; i++)
		{
			this.CountI++;
			this.intE += this.CountI;
		}
		this.CountT = this.CountS + this.CountB;
		// valueC was set to 5073 just above, so ValueD becomes 5073 + valueB.
		this.ValueD = this.valueC + this.valueB;
		if (this.flagB)
		{
			this.flagI = !this.flagI;
		}
		if (this.flagH)
		{
			this.flagJ = !this.flagE;
		}
		if (this.FlagG)
		{
			this.FlagK = !this.flagD;
		}
		this.valueB = this.valueC * this.valueB;
		this.flagD = (this.FlagK && this.FlagF);
		this.ValueD = this.valueA;
		this.valueA = this.valueA;
	}

	public void Step14()
	{
		this.floatA += this.floatA;
		// Integer division throws when CountA is 0.
		this.intE = this.CountX / this.CountA;
		this.valueB = this.valueB / this.valueC;
		if (this.FlagG || this.FlagC)
		{
			this.FlagC = !this.FlagC;
		}
		this.intB = this.CountM * this.TotalB;
		this.floatA = this.floatA;
		this.FloatB = this.floatA;
		this.CountO = 23453;
		this.CountL = 31949;
		this.CountW = 8228;
		// Subtracting FloatB from itself gives 0 for any finite FloatB.
		this.FloatB -= this.FloatB;
		// CountE reads CountB.
		this.CountC = this.TotalD - this.CountE;
		this.ValueD = this.valueA + this.ValueD;
	}

	public void Step15()
	{
		this.TextG = this.TextD;
		this.TextG = this.TextD;
		// TextG is textB, so this appends TextE to textB.
		this.TextG = this.textB + this.TextE;
		this.CountV = 12879;
		this.CountS = 11271;
		this.CountI = 42566;
		this.FloatB = this.FloatB;
		this.FloatB = this.FloatB;
		this.floatA = this.floatA * this.floatA;
		// FlagK here is flagH.
		this.FlagF = (this.flagE && this.FlagK);
		// CountA climbs CountH times and CountL (intC) adds each new value.
		for (int i = 0; i < this.CountH; i++)
		{
			this.CountA++;
			this.CountL += this.CountA;
		}
		if (this.FlagC || this.FlagA)
		{
			this.FlagA = !this.FlagA;
		}
		this.valueA = this.valueC - this.valueA;
		this.textB = string.Format(this.TextD, this.textF);
	}

	public void Step16()
	{
		this.TextA = this.TextH + this.TextH;
		this.flagE = (this.FlagC || this.flagI);
		this.valueC = this.ValueD * this.valueB;
		this.TextE = this.textB + this.TextE;
		// CountO climbs by one and then doubles on each pass: from 0 with CountN 2, it goes 0→1→2
		// and then 3→6.
		for (int i = 0; i < this.CountN; i++)
		{
			this.CountO++;
			this.CountO += this.CountO;
		}
		this.CountH = this.intE;
		this.CountK = this.intE;
		if (this.FlagF || this.flagB)
		{
			this.flagB = !this.flagB;
		}
		this.valueB = this.valueC;
		this.valueC = this.valueC;
		this.TextD = this.TextD;
		this.TextE = this.TextD;
		this.CountF = 50873;
		// CountE reads CountB, so it also reports 54792.
		this.CountB = 54792;
		this.CountC = 96195;
	}

	public void Step17()
	{
		if (this.flagI && this.flagJ)
		{
			this.flagJ = !this.flagJ;
		}
		this.textC = this.TextG;
		this.TextD = this.TextG;
		this.TextA = string.Format(this.textB, this.TextH);
		this.FloatB = 8320f;
		this.floatA = 2154f;
		this.floatA = 763f;
		if (this.flagJ && this.flagI)
		{
			this.FlagA = !this.FlagA;
		}
		this.TextG = this.TextA + this.TextA;
		// Both operands are 8320, so FloatB becomes 1.
		this.FloatB = this.FloatB / this.FloatB;
		// CountE is CountB, so this computes CountB - CountN.
		this.CountY = this.CountE - this.CountN;
		this.flagJ = (this.flagE && this.flagJ);
		this.textF = this.textF;
		// TextG writes textB.
		this.TextG = this.textF;
	}

	public void Step18()
	{
		this.intA = this.CountK - this.CountX;
		this.floatA = this.FloatB + this.FloatB;
		this.textF = this.TextA + this.TextH;
		// CountL (intC) climbs CountB times and CountA adds each new value.
		for (int i = 0; i < this.CountB; i++)
		{
			this.CountL++;
			this.CountA += this.CountL;
		}
		this.CountI = this.CountB + this.CountD;
		this.TextA = this.TextE;
		this.TextA = this.TextE;
		this.valueB = this.valueC * this.valueA;
		this.textB = this.textB + this.textF;
		this.intA = this.CountR - this.CountH;
		// TextA was just set to TextE, so this gives TextE twice in a row.
		this.TextA = this.TextE + this.TextA;
	}

	public void Step19()
	{
		if (this.FlagA || this.flagI)
		{
			this.flagI = !this.flagI;
		}
		this.TextA = this.textC;
		this.TextD = this.textC;
		this.valueC = 352.0;
		this.valueA = 1002.0;
		this.valueB = 7601.0;
		this.textB = this.textC;
		this.TextH = this.textC;
		this.FlagA = (this.flagI && this.FlagC);
		// valueA is 1002 here, so valueC becomes 1002 + ValueD.
		this.valueC = this.valueA + this.ValueD;
		if (this.FlagG && this.FlagC)
		{
			this.FlagK = !this.FlagK;
		}
		this.FloatB = this.FloatB / this.FloatB;
		this.TextD = string.Format(this.TextE, this.TextA);
		this.floatA = this.FloatB - this.floatA;
	}

	public void Step20()
	{
		this.valueB = 3594.0;
		this.valueC = 2251.0;
		this.ValueD = 3564.0;
		this.flagD = (this.flagH && this.flagE);
		// Integer division throws when CountF is 0.
		this.CountN = this.CountC / this.CountF;
		this.TextE = this.textB + this.TextA;
		// ValueD is 3564 here, so valueC becomes 12,702,096.
		this.valueC = this.ValueD * this.ValueD;
		// This writes CountB through CountE. The loop below then adds to that same value.
		this.CountE = this.CountF + this.CountH;
		for (int i = 0; i < this.CountM; i++)
		{
			this.CountK++;
			this.CountB += this.CountK;
		}
		// CountE returns CountB as the loop left it. Integer division throws when CountF is 0.
		this.intA = this.CountE / this.CountF;
		this.FloatB = 2927f;
		this.FloatB = 971f;
		this.FloatB = 6416f;
		// CountO climbs CountX times and CountZ adds each new value.
		for (int i = 0; i < this.CountX; i++)
		{
			this.CountO++;
			this.CountZ += this.CountO;
		}
	}

	public void Step21()
	{
		this.CountM = 75208;
		this.CountR = 41584;
		this.CountL = 67359;
		this.valueA = this.valueC + this.valueC;
		// For a finite FloatB this makes floatA 0, and the next line then makes FloatB 0 as well.
		this.floatA = this.FloatB - this.FloatB;
		this.FloatB = this.floatA - this.floatA;
		if (this.flagB || this.FlagA)
		{
			this.FlagA = !this.FlagA;
		}
		this.FloatB = this.floatA;
		this.floatA = this.floatA;
		this.CountV = 10969;
		this.CountY = 93213;
		this.CountW = 42331;
		// FlagK reads flagH.
		if (this.FlagK)
		{
			this.FlagF = !this.FlagF;
		}
		this.TextD = string.Format(this.TextD, this.TextE);
		this.FloatB = this.floatA * this.floatA;
	}

	public void Step22()
	{
		this.CountF = this.CountJ;
		this.CountV = this.CountJ;
		this.valueC = this.valueB;
		this.valueB = this.valueB;
		this.floatA -= this.FloatB;
		this.FloatB = this.floatA - this.floatA;
		this.CountB = this.CountZ - this.CountB;
		this.valueB = 9480.0;
		this.valueA = 2407.0;
		this.valueB = 1909.0;
		this.FloatB = this.floatA / this.FloatB;
		// intC is the storage behind CountL.
		this.intE = this.TotalD + this.intC;
		this.CountR = 16474;
		this.CountW = 64640;
		this.CountS = 63376;
		this.ValueD = 7746.0;
		this.valueC = 6344.0;
		this.valueB = 7063.0;
	}

	public void Step23()
	{
		this.ValueD = 6114.0;
		this.ValueD = 5547.0;
		this.ValueD = 4919.0;
		this.TextA = string.Format(this.textF, this.textB);
		this.textB = this.TextG;
		this.textC = this.TextG;
		// The subtraction is unchecked and wraps around if it overflows.
		this.TotalA = this.CountT - this.CountV;
		this.TextG = this.TextE + this.TextD;
		this.ValueD = this.ValueD + this.ValueD;
		this.floatA = this.floatA / this.FloatB;
		this.valueC = this.valueA / this.valueC;
		if (this.FlagG && this.flagD)
		{
			this.flagH = !this.flagH;
		}
		if (this.flagJ && this.FlagC)
		{
			this.FlagF = !this.FlagF;
		}
	}

	public void Step24()
	{
		this.CountX = this.CountH * this.CountY;
		// flagD can be flipped twice here, once by each of the two blocks.
		if (this.flagJ && this.FlagF)
		{
			this.flagD = !this.flagD;
		}
		if (this.flagB || this.flagD)
		{
			this.flagD = !this.flagD;
		}
		// FlagK writes flagH.
		this.FlagK = (this.flagB && this.FlagF);
		this.floatA = this.floatA;
		this.floatA = this.floatA;
		this.CountD = this.CountM + this.CountI;
		this.TextA = this.TextE;
		this.textC = this.TextE;
		// CountE is CountB. Integer division throws when CountB is 0.
		this.CountI = this.CountW / this.CountE;
		this.FloatB = this.FloatB * this.floatA;
		this.valueB = this.ValueD;
		this.ValueD = this.ValueD;
	}

	public void Step25()
	{
		this.valueB = 281.0;
		this.valueB = 6050.0;
		this.valueA = 4717.0;
		this.floatA = this.floatA * this.floatA;
		// CountB and CountI both take CountP, and CountE reports the same value.
		this.CountB = this.CountP;
		this.CountI = this.CountP;
		this.textF = this.textF;
		this.TextE = this.textF;
		this.textB = this.textB + this.TextA;
		if (this.FlagC && this.FlagC)
		{
			this.FlagA = !this.FlagA;
		}
		this.CountF = 53452;
		this.TotalA = 31879;
		this.CountN = 34269;
		// intB * CountT, unchecked.
		this.CountH = this.intB * this.CountT;
		this.FlagK = (this.flagD || this.flagH);
		this.flagH = (this.flagD || this.FlagG);
	}

	public void Step26()
	{
		this.CountF = 73597;
		this.intE = 70023;
		this.CountV = 431;
		this.flagE = (this.flagD && this.FlagG);
		// Integer division throws when CountD is 0.
		this.CountC = this.CountW / this.CountD;
		this.valueA = this.valueC / this.valueB;
		// CountL (intC) climbs CountH times and CountW adds each new value.
		for (int i = 0; i < this.CountH; i++)
		{
			this.CountL++;
			this.CountW += this.CountL;
		}
		if (this.flagJ || this.FlagG)
		{
			this.FlagG = !this.FlagG;
		}
		this.TextD = this.TextE + this.TextG;
		this.CountD = 72910;
		this.CountQ = 68665;
		this.TotalB = 57630;
		this.textC = this.textF;
		this.textC = this.textF;
		if (this.FlagA || this.flagI)
		{
			this.flagI = !this.flagI;
		}
	}

	public void Step27()
	{
		// TextG is textB, so textB is used as both the format and its argument.
		this.textF = string.Format(this.TextG, this.textB);
		this.TextH = string.Format(this.TextE, this.TextH);
		if (this.flagJ)
		{
			this.flagD = !this.FlagK;
		}
		this.TextD = string.Format(this.TextG, this.TextE);
		this.TextG = this.TextG;
		// TextH and TextG are textC and textB, so this copies textB into textC.
		this.TextH = this.TextG;
		this.floatA = this.floatA / this.FloatB;
		this.FloatB = this.floatA * this.FloatB;
		this.valueA = 9207.0;
		this.valueA = 3253.0;
		this.ValueD = 2744.0;
		this.valueC = this.ValueD;
		this.valueB = this.ValueD;
		// The subtraction is unchecked.
		this.CountG = this.intA - this.CountP;
	}

	public void Step28()
	{
		this.valueA = this.valueB + this.valueA;
		this.CountX = this.CountR / this.CountT;
		this.CountI = 31583;
		this.CountS = 64872;
		this.CountL = 43384;
		this.TextD += this.textC;
		this.TextG = string.Format(this.TextG, this.TextD);
		// After the next four lines, floatA is 881 - 508 = 373, and then 508 × 373 = 189,484.
		this.floatA = 7296f;
		this.FloatB = 508f;
		this.floatA = 881f;
		this.floatA = this.floatA - this.FloatB;
		this.floatA = this.FloatB * this.floatA;
		this.TextG = this.textB;
		this.TextA = this.textB;
		// ValueD is 2744 when Step27 ran last, but any call in between can change it.
		this.valueC = this.valueB * this.ValueD;
	}

	public void Step29()
	{
		// This uses whatever FloatB is on entry. The constants set below do not affect this line
		// or the next.
		this.floatA += this.FloatB;
		this.floatA = this.FloatB * this.floatA;
		this.flagD = (this.flagJ || this.flagH);
		this.textF = this.TextD + this.TextA;
		this.FloatB = 5009f;
		this.FloatB = 1247f;
		this.FloatB = 2359f;
		this.TextD = string.Format(this.textF, this.TextG);
		this.textB = this.TextD + this.textB;
		// For a nonzero finite floatA the result is 1, so the next line leaves floatA unchanged.
		this.FloatB = this.floatA / this.floatA;
		this.TextE = string.Format(this.textC, this.textC);
		this.floatA = this.floatA * this.FloatB;
	}

	public void Step30()
	{
		this.CountY = this.CountO;
		this.intE = this.CountO;
		this.TextH = string.Format(this.TextA, this.textB);
		this.CountN = 10636;
		this.CountN = 17789;
		this.CountL = 19242;
		// TextA serves as both the format and its argument.
		this.TextG = string.Format(this.TextA, this.TextA);
		this.CountI = this.CountM + this.TotalB;
		this.floatA = this.FloatB;
		this.floatA = this.FloatB;
		this.valueB = this.valueA + this.ValueD;
		this.CountS = this.CountK + this.CountA;
		this.valueA = 2346.0;
		this.ValueD = 5592.0;
		this.valueB = 5106.0;
		this.TextD = this.TextA + this.TextE;
	}

	private int intA;

	public string TextA;

	private float floatA;

	public bool FlagA;

	private bool flagB;

	/// <summary>
	/// This is the storage behind TextG.
	/// </summary>
	private string textB;

	public int CountA;

	public bool FlagC;

	/// <summary>
	/// This is the storage behind TextH.
	/// </summary>
	private string textC;

	private bool flagD;

	public string TextD;

	private double valueA;

	public string TextE;

	private string textF;

	private bool flagE;

	public bool FlagF;

	private int intB;

	public bool FlagG;

	/// <summary>
	/// This is the storage behind CountE.
	/// </summary>
	public int CountB;

	/// <summary>
	/// This is the storage behind FlagK.
	/// </summary>
	private bool flagH;

	public float FloatB;

	/// <summary>
	/// This is the storage behind CountL.
	/// </summary>
	private int intC;

	private bool flagI;

	private double valueB;

	private bool flagJ;

	public int CountC;

	private double valueC;

	private int intD;

	private int intE;

	public double ValueD;

	public int CountD { get; set; }

	/// <summary>
	/// This reads and writes CountB directly and has no storage of its own.
	/// </summary>
	public int CountE
	{
		get
		{
			return this.CountB;
		}
		set
		{
			this.CountB = value;
		}
	}

	public int CountF { get; set; }

	public int CountG { get; set; }

	public int CountH { get; set; }

	public int CountI { get; set; }

	public int CountJ { get; set; }

	public int CountK { get; set; }

	/// <summary>
	/// This reads and writes intC directly.
	/// </summary>
	public int CountL
	{
		get
		{
			return this.intC;
		}
		set
		{
			this.intC = value;
		}
	}

	public int CountM { get; set; }

	/// <summary>
	/// This reads and writes flagH directly.
	/// </summary>
	public bool FlagK
	{
		get
		{
			return this.flagH;
		}
		set
		{
			this.flagH = value;
		}
	}

	/// <summary>
	/// This reads and writes textB directly.
	/// </summary>
	public string TextG
	{
		get
		{
			return this.textB;
		}
		set
		{
			this.textB = value;
		}
	}

	public int CountN { get; set; }

	public int CountO { get; set; }

	public int CountP { get; set; }

	public int CountQ { get; set; }

	public int CountR { get; set; }

	public int CountS { get; set; }

	public int CountT { get; set; }

	public int CountU { get; set; }

	public int CountV { get; set; }

	/// <summary>
	/// This reads and writes textC directly.
	/// </summary>
	public string TextH
	{
		get
		{
			return this.textC;
		}
		set
		{
			this.textC = value;
		}
	}

	public int CountW { get; set; }

	public int CountX { get; set; }

	public int CountY { get; set; }

	public int CountZ { get; set; }

	public int TotalA { get; set; }

	public int TotalB { get; set; }

	public int TotalC { get; set; }

	/// <summary>
	/// This property is written only by Step12 and is read in Step5, Step14 and Step22.
	/// </summary>
	public int TotalD { get; set; }
}
