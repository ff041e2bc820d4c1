/// <summary>
/// Holds one mutable set of integer, float, double, bool and string values, plus thirty
/// parameterless Step methods that each read some of those values and overwrite others without
/// returning anything. Data moves between steps solely through the instance's fields and
/// properties, so what any step computes depends on which steps ran before it and in what order.
/// Several steps divide integers by fields that other steps assign, and each of those divisors must
/// be nonzero when its step runs, or a DivideByZeroException is thrown. Steps that call
/// string.Format need a non-null format string in the field they pass first.
/// </summary>
internal class ScratchState
{
    private int intFieldA;
    private int intFieldB;
    private string textA;
    private float floatA;
    /// <summary>
    /// Also read and written through IsFlagA with no extra logic, so the toggles in the Step
    /// methods act on this one value whichever name they use.
    /// </summary>
    private bool flagA;
    public double DoubleA;
    /// <summary>
    /// Shares storage with the DoubleBValue property; a write through either name is seen through
    /// the other.
    /// </summary>
    public double DoubleB;
    private string textB;
    public double DoubleC;
    private int intFieldC;
    /// <summary>
    /// Shares storage with IntDValue; it is the integer divisor in Step18 and Step24, and through
    /// IntDValue in Step02, so it must be nonzero when those steps run.
    /// </summary>
    private int intFieldD;
    private double doubleD;
    private int intFieldE;
    public float FloatB;
    private bool flagB;
    private float floatC;
    public float FloatD;
    private float floatE;
    public bool FlagC;
    private bool flagD;
    private string textC;
    private string textD;
    private double doubleE;
    private double doubleF;
    private int intFieldF;
    private float floatF;
    public bool FlagE;
    private string textE;
    public float FloatG;
    /// <summary>
    /// Shares storage with FloatHValue; as a float divisor in Step01 and Step19, a value of 0
    /// yields NaN or infinity instead of throwing.
    /// </summary>
    public float FloatH;

    /// <summary>
    /// Sets nothing, so every field and auto-property starts at its default: 0 for numbers, false
    /// for bools and null for strings. On a fresh instance, Step01 therefore computes FloatG as 0f
    /// / 0f, which is NaN.
    /// </summary>
    public ScratchState()
    {
    }

    public int CountA { get; set; }

    public int CountB { get; set; }

    public int CountC { get; set; }

    public int CountD { get; set; }

    public int CountE { get; set; }

    public int CountF { get; set; }

    public int CountG { get; set; }

    public int CountH { get; set; }

    public int CountI { get; set; }

    public int CountJ { get; set; }

    public int CountK { get; set; }

    public int CountL
    {
        get;
        set;
    }

    public int CountM
    {
        get;
        set;
    }

    public int CountN
    {
        get;
        set;
    }

    public int CountO
    {
        get;
        set;
    }

    public bool IsFlagA
    {
        get
        {
            return this.flagA;
        }
        set
        {
            this.flagA = value;
        }
    }

    public int CountP
    {
        get;
        set;
    }

    public double DoubleBValue
    {
        get
        {
            return this.DoubleB;
        }
        set
        {
            this.DoubleB = value;
        }
    }

    public int IntDValue
    {
        get
        {
            return this.intFieldD;
        }
        set
        {
            this.intFieldD = value;
        }
    }

    public int CountQ { get; set; }

    public int CountR { get; set; }

    public int CountS { get; set; }

    public int CountT { get; set; }

    public int CountU { get; set; }

    public int CountV { get; set; }

    public float FloatHValue
    {
        get
        {
            return this.FloatH;
        }
        set
        {
            this.FloatH = value;
        }
    }

    public int CountW { get; set; }

    public int CountX { get; set; }

    public int CountY { get; set; }

    public int CountZ { get; set; }

    public void Step01()
    {
        this.textD = this.textE;
        this.textA = this.textE;
        // Flips flagB when both FlagC and flagD are true; otherwise flagB keeps its value.
        if (this.FlagC && this.flagD)
        {
            this.flagB = !this.flagB;
        }
        this.FloatG = this.floatC / this.FloatH;
        this.flagA = this.IsFlagA && this.flagB;
        // Int multiplication wraps on overflow in an unchecked context, the default: CountT 50000
        // times CountI 50000 is 2500000000, which wraps to -1794967296.
        this.CountB = this.CountT * this.CountI;
        this.textD = this.textE + this.textC;
        this.CountE = this.CountT + this.CountU;
        this.textE = this.textC + this.textA;
        this.FloatB = this.floatC * this.FloatD;
        this.DoubleB = this.DoubleBValue;
        this.DoubleBValue = this.DoubleBValue;
    }

    public void Step02()
    {
        this.floatF = this.floatF + this.FloatD;
        this.FloatB = this.FloatD * this.floatC;
        this.textA = this.textA;
        this.textE = this.textA;
        this.DoubleC = this.DoubleC;
        this.DoubleC = this.DoubleC;
        this.DoubleA = this.DoubleC / this.DoubleBValue;
        this.FlagE = this.flagB || this.flagB;
        // Runs CountO times, or not at all if CountO is zero or negative. CountL goes up by one
        // per pass and CountW adds the running CountL: from CountL 0 and CountW 0, three passes
        // give CountL 3 and CountW 0+1+2+3 = 6.
        for (int i = 0; i < this.CountO; i++)
        {
            this.CountL++;
            this.CountW += this.CountL;
        }
        // Leaves flagA false: a true value is flipped, and a false one is left alone.
        if (this.flagA && this.flagA)
        {
            this.flagA = !this.flagA;
        }
        // Integer division truncates toward zero and throws when IntDValue is 0, as on a fresh
        // instance. Step03, Step05 or Step21 must first put a nonzero value in intFieldD.
        this.CountP = this.CountV / this.IntDValue;
        // CountK is set by Step03, Step07, Step08 and Step09, and must be nonzero here.
        this.CountR = this.CountR / this.CountK;
    }

    public void Step03()
    {
        this.floatA = this.floatA - this.FloatHValue;
        // These fixed values replace doubleD, DoubleB and DoubleC whatever they held; later steps
        // such as Step05 and Step06 read them.
        this.doubleD = 6369;
        this.DoubleB = 2459;
        this.DoubleC = 6661;
        this.IsFlagA = this.flagB || this.FlagE;
        this.CountL = this.CountN + this.CountE;
        this.textD = this.textB + this.textA;
        this.DoubleA = this.doubleF + this.doubleF;
        this.floatE = this.FloatHValue / this.FloatH;
        this.floatE = this.FloatH - this.floatA;
        this.floatF = this.floatE * this.FloatD;
        // Copies CountG into both divisors that Step02 uses, so running this step with a nonzero
        // CountG before Step02 avoids its divide-by-zero.
        this.intFieldD = this.CountG;
        this.CountK = this.CountG;
    }

    public void Step04()
    {
        if (this.FlagC && this.IsFlagA)
        {
            this.flagD = !this.flagD;
        }
        this.textA = this.textD;
        this.textD = this.textD;
        this.IsFlagA = this.flagA || this.IsFlagA;
        this.CountI = this.intFieldE * this.CountU;
        this.FloatB = 8714;
        this.floatF = 8558;
        this.floatE = 581;
        this.doubleF = this.doubleD - this.doubleE;
        this.flagB = this.IsFlagA && this.flagD;
        this.CountY = this.CountV + this.CountO;
        this.textB = this.textB;
        this.textC = this.textB;
        // string.Format throws ArgumentNullException when textC is null, and FormatException when
        // textC has unbalanced braces or a placeholder index above 0, because only one argument is
        // passed.
        this.textD = string.Format(this.textC, this.textE);
    }

    public void Step05()
    {
        this.doubleF = this.doubleE * this.DoubleB;
        // Same counting loop as Step02, this time on CountT and CountH; its pass count CountO can
        // be set by Step22 as CountE - CountW.
        for (int i = 0; i < this.CountO; i++)
        {
            this.CountT++;
            this.CountH += this.CountT;
        }
        this.DoubleC = this.DoubleBValue + this.DoubleB;
        this.doubleE = this.DoubleBValue - this.doubleF;
        this.FloatB = this.floatC + this.floatA;
        this.FlagE = this.flagD && this.flagD;
        this.floatC = this.floatF * this.floatF;
        // When FlagC is true it becomes the negation of flagD; when FlagC is false it stays false.
        if (this.FlagC)
        {
            this.FlagC = !this.flagD;
        }
        // CountE goes into IntDValue, so after Step08 sets CountE to 54630, this step gives
        // Step02, Step18 and Step24 a nonzero divisor.
        this.CountZ = this.CountE;
        this.IntDValue = this.CountE;
        if (this.flagD || this.flagA)
        {
            this.flagA = !this.flagA;
        }
    }

    public void Step06()
    {
        this.CountB = this.CountS - this.CountM;
        this.textB = string.Format(this.textA, this.textB);
        if (this.flagB)
        {
            this.FlagE = !this.FlagC;
        }
        this.IsFlagA = this.flagD && this.FlagE;
        this.DoubleBValue = this.doubleD * this.DoubleB;
        this.FlagC = this.flagA && this.flagA;
        // Truncating division: once Step11 has set CountU to 99451, an intFieldE of 56086 gives 0.
        // A CountU of 0 throws.
        this.CountL = this.intFieldE / this.CountU;
        this.intFieldC = this.CountZ;
        this.CountH = this.CountZ;
        this.flagA = this.FlagE || this.flagA;
        if (this.IsFlagA)
        {
            this.FlagC = !this.flagB;
        }
    }

    public void Step07()
    {
        this.textB = this.textC + this.textC;
        this.textB = this.textD;
        this.textB = this.textD;
        // The result becomes the format string on the next line, so both calls need a non-null,
        // well-formed format.
        this.textC = string.Format(this.textB, this.textE);
        this.textD = string.Format(this.textC, this.textC);
        if (this.flagB)
        {
            this.FlagC = !this.FlagC;
        }
        this.CountK = this.CountA * this.CountI;
        // Worked overflow: after Step12 and then Step08, CountY is 53232 and intFieldA is 71073.
        // Their product, 3783357936, wraps to -511609360.
        this.CountA = this.CountY * this.intFieldA;
        this.CountP = this.intFieldF * this.CountH;
        this.textC = this.textB;
        this.textA = this.textB;
        this.textB = this.textC + this.textA;
    }

    public void Step08()
    {
        this.DoubleA = this.doubleF + this.doubleF;
        this.CountY = 53232;
        this.CountE = 54630;
        this.CountS = 38950;
        // Reads CountB and CountG as earlier steps left them; this step does not assign either.
        this.CountK = this.CountB - this.CountG;
        this.DoubleB = this.doubleF;
        this.DoubleA = this.doubleF;
        this.IsFlagA = this.FlagC || this.FlagC;
        this.textC = string.Format(this.textB, this.textD);
        this.FloatB = this.FloatB;
        this.FloatG = this.FloatB;
        this.DoubleBValue = 748;
        this.doubleF = 2781;
        this.DoubleA = 7862;
        // DoubleA was just set to 7862, so doubleF becomes 7862 plus whatever doubleD held on
        // entry.
        this.doubleF = this.DoubleA + this.doubleD;
        // CountA divisor; after Step11 it is 50589, so a CountB of 1780 from Step25 gives 0.
        this.IntDValue = this.CountB / this.CountA;
    }

    public void Step09()
    {
        this.CountK = this.intFieldF / this.CountE;
        this.FloatG = 7287;
        this.FloatH = 6371;
        this.floatF = 7118;
        this.FloatB = this.FloatG - this.floatE;
        this.flagB = this.flagA && this.flagD;
        this.textB = this.textC;
        this.textC = this.textC;
        this.textC = this.textE + this.textD;
        this.CountK = this.CountN / this.CountP;
        this.DoubleB = this.DoubleB + this.doubleD;
        this.CountF = this.CountZ - this.intFieldF;
        this.textD = this.textA + this.textB;
    }

    public void Step10()
    {
        // Double division: a doubleE of 0 gives infinity or NaN, with no exception.
        this.doubleF = this.DoubleBValue / this.doubleE;
        this.DoubleA = 967;
        this.doubleF = 1697;
        this.doubleE = 8735;
        this.doubleD = this.DoubleC;
        this.doubleD = this.DoubleC;
        this.FloatG = 1492;
        this.floatA = 831;
        this.floatC = 4860;
        // Both operands were assigned just above, so doubleD is 8735 + 1697 = 10432 whatever the
        // prior state.
        this.doubleD = this.doubleE + this.doubleF;
        this.CountX = this.CountF * this.intFieldE;
        this.IsFlagA = this.flagB || this.FlagE;
        this.intFieldC = 93168;
        this.CountY = 8371;
        this.CountY = 53193;
        this.floatC = this.floatF + this.FloatH;
        this.textD = this.textB + this.textC;
    }

    public void Step11()
    {
        this.textC = string.Format(this.textD, this.textC);
        this.CountX = this.CountY + this.CountC;
        this.textD = this.textD + this.textB;
        this.CountM = this.CountU + this.intFieldF;
        this.CountZ = this.CountQ * this.CountL;
        this.doubleD = this.doubleE / this.doubleD;
        this.textC = this.textD;
        this.textA = this.textD;
        this.FloatH = this.FloatG * this.FloatHValue;
        this.doubleE = 8949;
        this.doubleE = 9786;
        this.doubleE = 1904;
        this.CountA = 50589;
        this.CountD = 406;
        this.CountU = 99451;
    }

    public void Step12()
    {
        this.doubleE = this.DoubleA / this.DoubleA;
        this.textB = this.textB + this.textC;
        // intFieldC divisor; Step10 sets it to 93168 and Step25 to 41385.
        this.CountW = this.CountV / this.intFieldC;
        this.FloatG = this.floatA + this.floatA;
        this.DoubleA = this.DoubleA + this.DoubleB;
        this.CountM = 79392;
        this.intFieldA = 71073;
        this.CountY = 68009;
        this.floatC = this.floatF * this.floatC;
        this.FloatG = this.floatF - this.FloatG;
        this.doubleE = this.doubleE;
        this.DoubleA = this.doubleE;
        this.textA = this.textE + this.textB;
    }

    public void Step13()
    {
        this.DoubleC = 924;
        this.DoubleBValue = 5911;
        this.doubleD = 6358;
        // DoubleBValue was set to 5911 just above, so doubleD is 5911 times doubleF.
        this.doubleD = this.DoubleBValue * this.doubleF;
        this.FloatHValue = 4997;
        this.floatE = 253;
        this.FloatG = 164;
        this.IsFlagA = this.FlagE && this.flagA;
        if (this.flagA || this.flagD)
        {
            this.flagD = !this.flagD;
        }
        this.intFieldA = this.CountO * this.CountT;
        this.doubleE = this.DoubleB + this.DoubleB;
        this.DoubleC = this.DoubleC + this.doubleF;
        if (this.flagD)
        {
            this.flagD = !this.flagD;
        }
        // Works out to (924 + doubleF) - 5911 * doubleF, using the values set earlier in this
        // step.
        this.DoubleB = this.DoubleC - this.doubleD;
    }

    public void Step14()
    {
        this.CountN = this.CountL * this.CountB;
        // The two toggles run in order, and the second sees the flagD left by the first.
        if (this.FlagE || this.flagD)
        {
            this.flagD = !this.flagD;
        }
        this.FloatH = this.FloatB + this.floatA;
        if (this.FlagC && this.flagD)
        {
            this.flagD = !this.flagD;
        }
        this.CountZ = 90488;
        this.CountQ = 48865;
        this.intFieldA = 30933;
        this.textB = this.textD + this.textC;
        this.doubleF = this.doubleF / this.doubleF;
        this.FloatB = 6942;
        this.FloatHValue = 8515;
        this.FloatB = 7680;
        // With CountD 406 from Step11 and CountS 38950 from Step08, intFieldF is 15813700.
        this.intFieldF = this.CountD * this.CountS;
        this.DoubleA = this.doubleD;
        this.DoubleB = this.doubleD;
    }

    public void Step15()
    {
        this.DoubleA = 5802;
        this.DoubleB = 7546;
        this.DoubleC = 7322;
        // CountT divisor, for example 68009 / CountT once Step12 has set CountY.
        this.CountN = this.CountY / this.CountT;
        this.CountV = this.CountP - this.CountX;
        this.doubleD = 1480;
        this.DoubleC = 2332;
        this.DoubleA = 8804;
        this.FloatHValue = 4669;
        this.floatF = 5332;
        this.FloatB = 8393;
        this.textB = this.textA;
        this.textC = this.textA;
        this.FloatB = this.floatC * this.floatE;
        // Leaves flagD false.
        if (this.flagD || this.flagD)
        {
            this.flagD = !this.flagD;
        }
        this.doubleF = this.DoubleC / this.doubleE;
        this.CountV = this.CountN - this.CountN;
    }

    public void Step16()
    {
        this.doubleD = this.DoubleC + this.doubleF;
        this.CountI = this.CountF - this.CountZ;
        this.DoubleB = this.doubleD;
        this.DoubleBValue = this.doubleD;
        this.FloatH = this.FloatG / this.FloatG;
        this.CountC = this.CountG / this.intFieldA;
        this.doubleD = 568;
        this.doubleE = 6153;
        this.doubleD = 8222;
        this.textA = string.Format(this.textB, this.textE);
        if (this.FlagE || this.flagA)
        {
            this.flagA = !this.flagA;
        }
        this.DoubleB = this.doubleD;
        this.doubleF = this.doubleD;
        this.CountD = 56955;
        this.CountG = 4435;
        this.intFieldF = 19562;
    }

    public void Step17()
    {
        this.intFieldC = this.CountF - this.CountI;
        this.textC = this.textB;
        this.textE = this.textB;
        // Captures DoubleB on entry, so DoubleA and DoubleB both end the step equal to that value.
        this.doubleF = this.DoubleB;
        this.doubleD = this.DoubleB;
        this.textA = string.Format(this.textB, this.textE);
        this.DoubleA = this.DoubleA - this.doubleD;
        this.DoubleA = this.DoubleC;
        this.DoubleB = this.DoubleC;
        this.textA = this.textC;
        this.textC = this.textC;
        this.CountU = this.CountT + this.CountO;
        if (this.FlagC && this.FlagE)
        {
            this.flagB = !this.flagB;
        }
        this.DoubleA = this.doubleF;
        this.DoubleB = this.doubleF;
    }

    public void Step18()
    {
        this.CountL = this.CountF / this.intFieldD;
        this.doubleE = this.doubleD / this.doubleF;
        this.CountL = this.CountP * this.CountF;
        this.FloatD = this.FloatH - this.floatA;
        this.DoubleB = this.DoubleA * this.DoubleBValue;
        this.floatE = this.FloatH - this.floatF;
        this.CountD = this.CountH + this.CountQ;
        this.textA = string.Format(this.textB, this.textB);
        this.FloatH = this.floatA - this.FloatB;
        this.doubleD = this.DoubleB + this.doubleD;
    }

    public void Step19()
    {
        this.FloatD = 9135;
        this.floatF = 611;
        this.FloatHValue = 2967;
        this.flagB = this.flagB && this.flagA;
        this.floatE = this.FloatB + this.FloatHValue;
        this.FloatH = this.floatC / this.FloatH;
        this.CountL = this.intFieldD;
        this.CountP = this.intFieldD;
        if (this.IsFlagA)
        {
            this.flagB = !this.flagA;
        }
        // CountY divisor; CountP here equals intFieldD, so 54630 / 68009 truncates to 0.
        this.CountJ = this.CountP / this.CountY;
        this.CountU = this.intFieldE * this.CountW;
        this.CountB = this.CountF * this.CountI;
        this.floatC = this.FloatD + this.FloatG;
    }

    public void Step20()
    {
        this.FlagE = this.FlagE && this.flagA;
        this.textB = this.textD + this.textD;
        this.intFieldE = this.CountI * this.CountL;
        this.floatE = this.floatE;
        this.FloatG = this.floatE;
        this.doubleD = this.DoubleBValue / this.DoubleBValue;
        this.textA = string.Format(this.textC, this.textB);
        this.textE = string.Format(this.textB, this.textC);
        this.intFieldE = 56086;
        this.CountU = 67475;
        this.CountR = 7895;
        this.DoubleC = this.DoubleC;
        this.DoubleA = this.DoubleC;
        // intFieldE is assigned three times in this step, and this last value, CountN, is the one
        // kept.
        this.intFieldE = this.CountN;
        this.CountW = this.CountN;
    }

    public void Step21()
    {
        // Writes intFieldD through IntDValue; a zero sum here would make later divisions by it
        // throw.
        this.IntDValue = this.CountA + this.intFieldE;
        this.CountR = this.intFieldC;
        this.CountX = this.intFieldC;
        this.textB = this.textC + this.textB;
        this.flagB = this.FlagC && this.flagB;
        this.doubleE = this.DoubleBValue - this.DoubleC;
        this.flagB = this.IsFlagA || this.FlagE;
        this.floatE = this.FloatG / this.FloatD;
        this.FlagE = this.flagA && this.IsFlagA;
        this.CountV = this.CountV - this.CountI;
        this.FlagC = this.flagA || this.FlagE;
    }

    public void Step22()
    {
        this.FlagE = this.FlagC || this.FlagC;
        this.FlagC = this.flagD || this.FlagC;
        this.floatA = this.floatE * this.FloatG;
        // Sets the pass count of the Step02 and Step05 loops: CountE 54630 minus CountW 6 gives
        // 54624 passes, and a negative result gives none.
        this.CountO = this.CountE - this.CountW;
        this.DoubleA = this.doubleE - this.doubleD;
        this.floatF = this.floatC - this.FloatH;
        this.DoubleBValue = this.doubleD;
        this.DoubleBValue = this.doubleD;
        // DoubleBValue was just set to doubleD, so this is doubleD - DoubleC.
        this.DoubleC = this.DoubleBValue - this.DoubleC;
        this.FlagC = this.flagD || this.flagA;
        this.CountA = this.intFieldE + this.CountT;
    }

    public void Step23()
    {
        this.textD = this.textC + this.textA;
        if (this.IsFlagA && this.flagB)
        {
            this.flagB = !this.flagB;
        }
        this.textE = this.textB + this.textB;
        this.doubleF = 9944;
        this.DoubleB = 1086;
        this.doubleF = 1843;
        this.textA = this.textE + this.textE;
        this.floatA = this.floatF - this.floatA;
        this.DoubleC = 9862;
        this.doubleE = 2714;
        this.doubleE = 279;
        this.FloatH = this.FloatB * this.floatA;
        this.floatF = this.FloatHValue + this.FloatB;
        this.textD = this.textB + this.textC;
    }

    public void Step24()
    {
        this.FlagE = this.flagD || this.FlagC;
        if (this.FlagE && this.FlagC)
        {
            this.flagB = !this.flagB;
        }
        this.textA = this.textE + this.textE;
        this.floatA = this.floatA - this.floatA;
        this.floatF = this.FloatG / this.FloatHValue;
        this.floatA = this.FloatG - this.floatA;
        // intFieldD divisor, as in Step18.
        this.CountV = this.CountF / this.intFieldD;
        this.IsFlagA = this.flagD || this.IsFlagA;
        this.textD = string.Format(this.textD, this.textA);
        this.textC = string.Format(this.textA, this.textD);
    }

    public void Step25()
    {
        this.textD = this.textE;
        this.textB = this.textE;
        this.doubleD = this.DoubleBValue + this.DoubleC;
        this.FloatH = this.floatE * this.FloatHValue;
        // Fixed values; intFieldC becomes the divisor Step12 uses.
        this.intFieldC = 41385;
        this.intFieldF = 23194;
        this.CountB = 1780;
        this.textB = this.textD;
        this.textD = this.textD;
        this.FloatG = this.FloatG / this.FloatG;
        this.doubleD = this.DoubleA * this.DoubleB;
        this.FloatG = this.FloatB - this.FloatH;
        this.textC = this.textA;
        this.textC = this.textA;
        this.textB = this.textE;
        this.textC = this.textE;
    }

    public void Step26()
    {
        this.textE = this.textE + this.textB;
        this.textD = string.Format(this.textB, this.textC);
        this.DoubleC = 3564;
        this.doubleE = 5877;
        this.DoubleC = 3113;
        this.FloatD = 188;
        this.FloatG = 7460;
        this.floatE = 4031;
        this.floatF = this.FloatG / this.FloatG;
        // IntDValue reads intFieldD.
        this.CountD = this.IntDValue - this.CountX;
        this.CountC = this.CountW * this.CountX;
        this.textA = string.Format(this.textE, this.textB);
        this.floatF = this.FloatH - this.FloatB;
        // When flagB is true, FlagC is cleared.
        if (this.flagB)
        {
            this.FlagC = !this.flagB;
        }
    }

    public void Step27()
    {
        this.doubleF = this.DoubleB + this.doubleE;
        // The divisor is doubleF from the previous line, that is DoubleB + doubleE at entry; a
        // zero sum gives infinity or NaN.
        this.DoubleB = this.DoubleA / this.doubleF;
        // CountW divisor; it can be 0 after Step20 copies a zero CountN into it.
        this.CountC = this.CountC / this.CountW;
        this.FloatG = this.floatF - this.FloatB;
        this.DoubleBValue = this.DoubleC + this.DoubleB;
        this.floatE = this.floatC + this.FloatB;
        this.textA = string.Format(this.textE, this.textB);
        this.textC = string.Format(this.textC, this.textD);
        this.textD = string.Format(this.textB, this.textB);
        this.FlagE = this.FlagC || this.FlagE;
    }

    public void Step28()
    {
        // Leaves flagD false, so the next line sets flagB to flagA.
        if (this.flagD || this.flagD)
        {
            this.flagD = !this.flagD;
        }
        this.flagB = this.flagA || this.flagD;
        this.DoubleC = this.doubleD - this.DoubleC;
        this.textC = this.textB;
        this.textB = this.textB;
        this.textB = this.textD + this.textA;
        this.FloatG = this.FloatHValue * this.floatA;
        this.DoubleC = this.DoubleB;
        this.doubleD = this.DoubleB;
        if (this.FlagE && this.FlagC)
        {
            this.FlagC = !this.FlagC;
        }
        this.CountR = this.CountM;
        this.CountJ = this.CountM;
        this.textA = string.Format(this.textB, this.textE);
    }

    public void Step29()
    {
        this.textB = this.textC;
        this.textE = this.textC;
        if (this.IsFlagA || this.IsFlagA)
        {
            this.IsFlagA = !this.IsFlagA;
        }
        this.DoubleB = 315;
        this.doubleD = 2634;
        this.doubleD = 7075;
        this.FloatH = this.FloatD * this.FloatB;
        this.textE = this.textA + this.textE;
        this.flagA = this.IsFlagA && this.IsFlagA;
        this.floatF = this.floatF - this.FloatHValue;
        this.textA = string.Format(this.textA, this.textE);
        this.floatF = this.floatE;
        this.FloatD = this.floatE;
        this.textB = string.Format(this.textD, this.textB);
    }

    public void Step30()
    {
        if (this.FlagE && this.IsFlagA)
        {
            this.flagA = !this.flagA;
        }
        this.intFieldF = this.CountF * this.CountS;
        this.DoubleA = this.doubleF + this.DoubleB;
        this.flagA = this.flagD || this.flagA;
        // Flips flagD when flagB or the updated flagD is true.
        if (this.flagB || this.flagD)
        {
            this.flagD = !this.flagD;
        }
        this.FloatG = 6011;
        this.floatF = 2711;
        this.floatF = 615;
        // Truncating division: after Step14, 90488 / 48865 is 1. A CountQ of 0 throws.
        this.intFieldB = this.CountZ / this.CountQ;
        this.FlagE = this.FlagE && this.flagB;
        this.DoubleBValue = this.DoubleC;
        this.doubleE = this.DoubleC;
        this.textD = this.textE + this.textB;
    }
}
