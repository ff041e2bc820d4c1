/// <summary>
/// Holds a set of int, float, double, bool and string values that thirty parameterless Step methods
/// read and overwrite in place. There are no inputs or return values, so each step's result depends
/// on which steps ran before it and in what order. Several properties are aliases for fields:
/// ThirdTextValue for thirdText, both IntF and IntFMirror for intF, and FloatC, FloatE, FlagB and
/// FlagC for their lowercase fields. Integer divisions are guarded to give 0 on a zero divisor,
/// while float and double divisions follow IEEE rules and can give infinity or NaN. Text fields
/// serve as composite format strings for string.Format.
/// </summary>
class ScratchValues
{
    public string firstText = "";
    public int CountA { get; set; }
    /// <summary>
    /// This reads and writes the public field thirdText, so assigning through either name changes
    /// the same string.
    /// </summary>
    public string ThirdTextValue { get { return thirdText; } set { thirdText = value; } }
    private bool flagA;
    public int CountB { get; set; }
    private float floatA;
    private double doubleA;
    public int intA;
    /// <summary>
    /// IntFMirror also maps to intF, so IntF, IntFMirror and intF all name one int.
    /// </summary>
    public int IntF { get { return intF; } set { intF = value; } }
    public int CountC { get; set; }
    private string secondText = "";
    public float FloatE { get { return floatE; } set { floatE = value; } }
    private int intB;
    public bool FlagC { get { return flagC; } set { flagC = value; } }
    private bool flagB;
    public int IntFMirror { get { return intF; } set { intF = value; } }
    private double doubleB;
    private int intC;
    public float FloatC { get { return floatC; } set { floatC = value; } }
    private int intD;
    public float floatB;
    public double doubleC;
    private bool flagC;
    public int CountD { get; set; }
    public int CountE { get; set; }
    public bool flagD;
    public int CountF { get; set; }
    private bool flagE;
    public int CountG { get; set; }
    public string thirdText = "";
    public int CountH { get; set; }
    private float floatC;
    public int CountI { get; set; }
    private int intE;
    public int CountJ { get; set; }
    public int CountK { get; set; }
    public int CountL { get; set; }
    private bool flagF;
    public int CountM { get; set; }
    public bool flagG;
    public int CountN { get; set; }
    public float floatD;
    public int CountO { get; set; }
    public int intF;
    public int CountP { get; set; }
    public int CountQ { get; set; }
    private float floatE;
    private bool flagH;
    private bool flagI;
    public int CountR { get; set; }
    private bool flagJ;
    public int CountS { get; set; }
    public int intG;
    public bool FlagB { get { return flagB; } set { flagB = value; } }
    public bool flagK;
    public int CountT { get; set; }
    public int CountU { get; set; }
    public int CountV { get; set; }
    public int CountW { get; set; }
    private string fourthText = "";
    public void Step01()
    {
        doubleB = doubleC;
        doubleA = doubleC;
        floatC = floatA * floatB;
        flagD = flagK && flagA;
        flagE = flagG && flagC;
        CountJ = 72931;
        CountS = 23615;
        intC = 26380;
        // fourthText is the format string here, with the current thirdText as the only argument. A
        // "{0}" in fourthText is replaced by that text. Any higher index or an unmatched brace
        // throws FormatException, and the rest of this step then does not run.
        thirdText = string.Format(fourthText, ThirdTextValue);
        // Both operands read intF, so CountN becomes twice its value, e.g. 7 gives 14.
        CountN = IntF + intF;
        flagB = flagH && FlagC;
        // flagE was just set to flagG && flagC, so this flips flagB exactly when flagG and flagC
        // are both true.
        if (flagG && flagE)
        {
            flagB = !flagB;
        }
        firstText = secondText + secondText;
    }
    public void Step02()
    {
        // A zero CountR yields 0 instead of throwing DivideByZeroException. Otherwise integer
        // division truncates, e.g. 10 / 3 gives 3.
        CountK = CountR != 0 ? CountH / CountR : 0;
        flagD = flagK && flagJ;
        fourthText = firstText + secondText;
        CountB = CountE + CountM;
        doubleC = doubleC + doubleC;
        floatC = floatB - floatA;
        secondText = secondText + fourthText;
        floatD = 1688f;
        floatB = 584f;
        floatB = 1088f;
        doubleB = doubleC - doubleA;
        // If Step01 ran first, CountJ is 72931, so CountA of 2 stores 145862 into intF. Large
        // CountA values exceed the int range.
        IntF = CountA * CountJ;
    }
    public void Step03()
    {
        if (flagH)
        {
            flagF = !flagF;
        }
        doubleB = 3287;
        doubleA = 5120;
        doubleA = 5963;
        // This computes 5963 divided by the previous doubleC. A zero doubleC gives positive
        // infinity rather than an exception.
        doubleC = doubleA / doubleC;
        if (flagI || flagC)
        {
            flagC = !flagC;
        }
        fourthText = string.Format(secondText, ThirdTextValue);
        flagH = FlagC && flagA;
        // A finite value minus itself is 0, so doubleA ends this step as 0.
        doubleA = doubleA - doubleA;
        intA = intB * CountJ;
        // thirdText is both the format and its argument, so each "{0}" inside it is replaced by a
        // copy of the whole string.
        ThirdTextValue = string.Format(ThirdTextValue, ThirdTextValue);
        CountN = 98832;
        intE = 33194;
        IntF = 14847;
    }
    public void Step04()
    {
        if (flagB || flagG)
        {
            flagG = !flagG;
        }
        doubleC = doubleB - doubleC;
        floatD = floatE;
        floatA = floatE;
        // The order matters here: firstText is rebuilt from thirdText first. Then, after
        // fourthText is appended to thirdText, the new firstText becomes the format for thirdText.
        firstText = string.Format(thirdText, firstText);
        doubleB = doubleC * doubleB;
        doubleC = doubleC * doubleA;
        flagK = flagA || flagH;
        ThirdTextValue = ThirdTextValue + fourthText;
        thirdText = string.Format(firstText, thirdText);
        doubleB = doubleB;
        doubleB = doubleB;
    }
    public void Step05()
    {
        firstText = secondText;
        fourthText = secondText;
        doubleC = doubleB * doubleA;
        doubleA = doubleB / doubleA;
        CountD = CountO - IntF;
        flagH = flagA || flagD;
        CountH = CountJ;
        CountE = CountJ;
        floatD = floatD + floatB;
        // Both properties read their fields, so this is floatE multiplied by floatC.
        floatE = FloatE * FloatC;
        flagD = flagC || flagK;
        thirdText = string.Format(firstText, fourthText);
    }
    public void Step06()
    {
        floatB = floatB / floatA;
        // This replaces the quotient computed just above, so only FloatC + floatA is carried on in
        // floatB.
        floatB = FloatC + floatA;
        doubleC = doubleC;
        doubleB = doubleC;
        // This is 0 for a finite doubleC and NaN if doubleC is infinite or NaN. The following
        // doubleB product inherits that.
        doubleA = doubleC - doubleC;
        if (FlagC && flagI)
        {
            FlagB = !FlagB;
        }
        thirdText = string.Format(thirdText, ThirdTextValue);
        doubleB = doubleA * doubleB;
        if (flagC && flagG)
        {
            flagD = !flagD;
        }
        // If floatB is zero, float division gives infinity, or NaN when floatD is also zero. It
        // never throws.
        FloatC = floatD / floatB;
        // FloatC was assigned on the previous line, so the new quotient is added to floatE here.
        floatC = FloatE + FloatC;
    }
    public void Step07()
    {
        secondText = string.Format(thirdText, fourthText);
        floatE = floatB * floatB;
        ThirdTextValue = secondText;
        fourthText = secondText;
        doubleB = doubleC - doubleA;
        // thirdText and fourthText both equal secondText at this point, so thirdText becomes
        // secondText repeated twice.
        ThirdTextValue = thirdText + fourthText;
        FloatC = 4879f;
        FloatC = 738f;
        floatE = 3315f;
        doubleC = doubleB;
        doubleA = doubleB;
        // floatC and FloatC are the same field, so floatE becomes 0 here. The assignment of 3315
        // above is not kept.
        floatE = floatC - FloatC;
        fourthText = thirdText;
        ThirdTextValue = thirdText;
        // With FloatC at 738, an floatA of 1000 leaves floatC at 262.
        FloatC = floatA - FloatC;
    }
    public void Step08()
    {
        floatA = floatD;
        FloatC = floatD;
        // intC divided by itself, so CountM ends as 1 when intC is nonzero and 0 otherwise.
        CountM = intC != 0 ? intC / intC : 0;
        // A finite nonzero doubleC becomes 1. A zero, infinite or NaN doubleC becomes NaN, and the
        // later squaring keeps it.
        doubleC = doubleC / doubleC;
        FloatC = floatE;
        floatD = floatE;
        fourthText = secondText + ThirdTextValue;
        CountU = intG != 0 ? CountC / intG : 0;
        ThirdTextValue = ThirdTextValue + secondText;
        doubleC = doubleC * doubleC;
        // intF is subtracted, the same value IntF and IntFMirror expose.
        CountJ = CountL - intF;
        doubleB = doubleC * doubleA;
    }
    public void Step09()
    {
        doubleC = doubleA * doubleB;
        thirdText = fourthText;
        secondText = fourthText;
        // CountQ guards its own replacement: a zero CountQ stays 0. Otherwise it becomes CountM /
        // CountQ, e.g. 1 / 4 gives 0.
        CountQ = CountQ != 0 ? CountM / CountQ : 0;
        // This is 1 for any finite nonzero floatA and NaN for zero.
        floatA = floatA / floatA;
        flagA = flagK && flagB;
        floatD = floatB / floatE;
        doubleC = doubleA;
        doubleC = doubleA;
        CountE = 8610;
        CountS = 27665;
        CountS = 24787;
        firstText = fourthText + thirdText;
        FloatE = floatD;
        FloatE = floatD;
    }
    public void Step10()
    {
        floatC = 3577f;
        floatB = 42f;
        floatE = 8091f;
        thirdText = secondText + fourthText;
        // flagJ set here feeds the flagF, flagI and flagG updates in Step17 and Step26.
        flagJ = flagE || flagI;
        doubleA = doubleA - doubleA;
        // The loop runs CountD times, or not at all if CountD is zero or negative. For example,
        // CountD 3 with intF 0 raises intF to 1, 2 and 3 and adds 6 to CountQ.
        for (int i = 0; i < CountD; i++)
        {
            IntF++;
            CountQ += IntF;
        }
        doubleB = doubleB - doubleA;
        CountF = CountM + intG;
        doubleA = doubleA;
        doubleC = doubleA;
        if (flagA && flagB)
        {
            FlagB = !FlagB;
        }
        thirdText = string.Format(thirdText, fourthText);
    }
    public void Step11()
    {
        doubleA = doubleB - doubleA;
        FloatC = floatE;
        FloatE = floatE;
        flagC = flagI && flagE;
        doubleB = doubleA - doubleA;
        if (flagK && FlagB)
        {
            // flagE is reassigned from flagC || flagH at the end of this step, so the toggle only
            // lasts until then.
            flagE = !flagE;
        }
        FloatC = FloatE * floatE;
        CountH = CountF + CountN;
        doubleB = 7061;
        doubleA = 8129;
        doubleB = 9732;
        // intE is 33194 after Step03, so CountI of 2 gives 66388.
        CountQ = CountI * intE;
        flagE = flagC || flagH;
    }
    public void Step12()
    {
        doubleC = doubleB / doubleB;
        if (flagB || flagE)
        {
            flagE = !flagE;
        }
        ThirdTextValue = secondText + fourthText;
        floatC = floatE - floatC;
        doubleB = 4714;
        doubleB = 734;
        doubleC = 2753;
        // Writing IntFMirror sets intF. A zero CountW stores 0.
        IntFMirror = CountW != 0 ? CountJ / CountW : 0;
        floatD = FloatE / floatC;
        CountS = intC + intE;
        // With the constants above, doubleB is 734 × 2753 = 2020702.
        doubleB = doubleB * doubleC;
        firstText = string.Format(thirdText, ThirdTextValue);
    }
    public void Step13()
    {
        // secondText is the format and thirdText the argument, the reverse of how Step03 pairs
        // them.
        thirdText = string.Format(secondText, thirdText);
        FlagC = flagF && flagI;
        doubleB = doubleA;
        doubleB = doubleA;
        doubleC = doubleA;
        doubleC = doubleA;
        FloatE = 2101f;
        floatD = 3164f;
        floatC = 4780f;
        secondText = thirdText + fourthText;
        fourthText = ThirdTextValue + fourthText;
        FloatC = floatE / floatD;
        doubleA = 4451;
        doubleA = 3035;
        doubleB = 5972;
        // The three constants before this are overwritten. The result is 5972 × 5972 = 35664784.
        doubleA = doubleB * doubleB;
    }
    public void Step14()
    {
        doubleC = doubleA / doubleB;
        CountD = CountM + CountC;
        thirdText = secondText + ThirdTextValue;
        // intD is read later by Step16 and Step20. A zero intF leaves it 0.
        intD = IntF != 0 ? CountU / IntF : 0;
        // Each pass adds the incremented intE to intG. Starting from intE 0, three passes add 1 +
        // 2 + 3 = 6.
        for (int i = 0; i < CountA; i++)
        {
            intE++;
            intG += intE;
        }
        doubleB = doubleB + doubleA;
        firstText = ThirdTextValue + secondText;
        // The loop counter starts from intF once. The IntF additions inside do not extend it. For
        // example, intF 2 and CountE 0 give CountE 1 then 2, and intF 3 then 5.
        for (int i = intF; i > 0; i--)
        {
            CountE++;
            IntF += CountE;
        }
        floatD = FloatC + floatA;
        // This is 1 unless FloatC is zero, which gives NaN.
        floatA = FloatC / FloatC;
    }
    public void Step15()
    {
        // For finite doubleA this is 0, so the division two lines below computes 0 / 0 and leaves
        // doubleC as NaN.
        doubleC = doubleA - doubleA;
        if (flagE && flagD)
        {
            flagC = !flagC;
        }
        doubleA = doubleB * doubleC;
        doubleC = doubleC / doubleC;
        floatD = floatE - floatA;
        secondText = secondText;
        fourthText = secondText;
        // floatC is whatever an earlier step left. A zero floatC makes FloatE infinite or NaN.
        FloatE = FloatE / floatC;
        thirdText = secondText;
        secondText = secondText;
        floatE = FloatC / floatB;
        floatB = floatA / FloatC;
    }
    public void Step16()
    {
        secondText = secondText + secondText;
        CountN = intC;
        intB = intC;
        CountL = intG;
        intA = intG;
        floatE = floatE - FloatC;
        // This replaces the subtraction just above, so floatE ends as floatA + floatD.
        floatE = floatA + floatD;
        thirdText = thirdText;
        fourthText = thirdText;
        FloatE = 4781f;
        floatB = 3579f;
        floatB = 1598f;
        doubleA = doubleA * doubleC;
        floatB = floatD;
        floatA = floatD;
        // intD is the quotient stored by Step14. If intD is 0, intF is left unchanged.
        intF = intF - intD;
    }
    public void Step17()
    {
        if (FlagB)
        {
            // flagF changes only when FlagB is true, and then it takes the inverse of flagJ rather
            // than toggling.
            flagF = !flagJ;
        }
        // Combining flagJ with itself makes flagI simply equal to flagJ.
        flagI = flagJ && flagJ;
        thirdText = string.Format(fourthText, secondText);
        ThirdTextValue = secondText + fourthText;
        doubleA = 363;
        doubleC = 2316;
        doubleA = 4110;
        firstText = firstText;
        fourthText = firstText;
        fourthText = thirdText + fourthText;
        thirdText = firstText;
        secondText = firstText;
        // doubleA is 4110 and doubleC is 2316 here, so doubleB is 1794.
        doubleB = doubleA - doubleC;
        FloatE = floatA - floatC;
    }
    public void Step18()
    {
        FloatC = floatB * FloatE;
        CountE = CountR;
        CountR = CountR;
        doubleB = doubleA;
        doubleA = doubleA;
        // CountU was set by Step08's guarded division or by the constant in Step25.
        CountH = CountI + CountU;
        firstText = thirdText;
        secondText = thirdText;
        flagG = flagF || FlagC;
        FloatE = FloatC - floatD;
        CountN = intA;
        intG = intA;
        flagC = flagK && flagB;
        CountL = 76297;
        CountG = 69562;
        intB = 81510;
    }
    public void Step19()
    {
        thirdText = secondText + secondText;
        doubleC = doubleC - doubleA;
        // IntFMirror reads intF, so this multiplies CountR by intF.
        CountB = CountR * IntFMirror;
        CountG = CountT + CountN;
        floatC = floatB + floatB;
        if (flagB)
        {
            flagF = !flagF;
        }
        secondText = fourthText;
        firstText = fourthText;
        doubleA = doubleB;
        doubleB = doubleB;
        // Both fourthText and secondText hold the same string after the two assignments above, so
        // fourthText is formatted with itself.
        thirdText = string.Format(fourthText, secondText);
        CountO = intA + IntF;
    }
    public void Step20()
    {
        // Both divisions here return 0 for a zero divisor. intD comes from Step14.
        CountC = CountP != 0 ? CountJ / CountP : 0;
        CountB = CountV - CountS;
        flagG = FlagB && flagA;
        if (flagC)
        {
            flagC = !flagC;
        }
        floatD = floatA * floatE;
        flagE = flagK && FlagC;
        floatC = floatD - FloatC;
        firstText = secondText + secondText;
        CountG = intD != 0 ? CountP / intD : 0;
        ThirdTextValue = firstText;
        secondText = firstText;
    }
    public void Step21()
    {
        secondText = secondText;
        ThirdTextValue = secondText;
        doubleC = doubleC - doubleC;
        // intF minus CountD. CountD is set by Step05, Step14 or Step29.
        CountB = IntFMirror - CountD;
        floatE = 2829f;
        floatD = 1777f;
        floatD = 5419f;
        if (flagF || flagK)
        {
            flagK = !flagK;
        }
        IntFMirror = intA * CountP;
        FloatC = 4629f;
        floatB = 5747f;
        floatC = 2044f;
        FloatE = floatA * floatD;
        FloatC = floatA * floatC;
        // This is 1 unless FloatC is zero, for example when floatA is 0, in which case 0 / 0 gives
        // NaN.
        floatC = FloatC / FloatC;
    }
    public void Step22()
    {
        floatD = floatD / FloatE;
        floatC = floatC * FloatE;
        fourthText = firstText + ThirdTextValue;
        // This sets intF, and through it IntF and IntFMirror, to the product of CountJ and intC.
        intF = CountJ * intC;
        floatA = 3244;
        floatD = 8834;
        FloatE = 7551;
        flagG = flagC && flagA;
        doubleA = doubleA + doubleC;
        firstText = fourthText + firstText;
        CountH = 3379;
        CountN = 41565;
        CountI = 6174;
        CountE = CountC - CountP;
    }
    public void Step23()
    {
        doubleC = doubleA;
        doubleB = doubleA;
        // Each pass computes CountV = 2 × (CountV + 1). Starting at 0 with CountL 3, it goes 2, 6,
        // 14, roughly doubling, so large counts overflow int.
        for (int i = 0; i < CountL; i++)
        {
            CountV++;
            CountV = CountV + CountV;
        }
        thirdText = ThirdTextValue + thirdText;
        secondText = fourthText + ThirdTextValue;
        doubleC = doubleC * doubleB;
        floatC = floatC;
        floatB = floatC;
        doubleB = 5324;
        doubleC = 7233;
        doubleB = 3109;
        doubleB = 5341;
        doubleB = 1672;
        doubleC = 7757;
        ThirdTextValue = ThirdTextValue + thirdText;
        floatE = floatC * floatA;
    }
    public void Step24()
    {
        flagA = flagG || flagI;
        floatB = FloatE;
        FloatC = FloatE;
        // IntF is read before the reassignment to intA below, so CountR uses the earlier intF.
        CountR = CountC + IntF;
        firstText = firstText + secondText;
        secondText = ThirdTextValue + thirdText;
        floatC = FloatE - floatD;
        doubleA = 9498;
        doubleA = 1205;
        doubleC = 3165;
        CountN = intA;
        IntF = intA;
        doubleA = doubleA - doubleA;
        doubleC = doubleC;
        doubleB = doubleC;
    }
    public void Step25()
    {
        // After this, fourthText is inserted into secondText as a format string. The same
        // FormatException rule as Step01 applies.
        ThirdTextValue = string.Format(secondText, fourthText);
        flagA = flagE && flagI;
        floatA = floatC / FloatE;
        secondText = ThirdTextValue + secondText;
        floatD = floatB * FloatC;
        CountO = CountU + CountL;
        floatE = floatD;
        floatA = floatD;
        CountJ = 30051;
        CountP = 75321;
        CountU = 94373;
        fourthText = firstText + fourthText;
        floatB = 99f;
        FloatC = 1894f;
        FloatE = 4055f;
    }
    public void Step26()
    {
        if (flagJ || flagB)
        {
            flagB = !flagB;
        }
        floatE = floatD;
        floatA = floatD;
        fourthText = firstText + thirdText;
        if (flagE || flagK)
        {
            flagK = !flagK;
        }
        FloatE = FloatC * floatB;
        secondText = secondText + secondText;
        if (flagH || flagF)
        {
            flagF = !flagF;
        }
        // Adds CountU to intF. After Step25, CountU is 94373.
        IntFMirror = CountU + IntFMirror;
        flagG = flagD && flagJ;
        floatB = floatD + FloatC;
    }
    public void Step27()
    {
        firstText = string.Format(fourthText, ThirdTextValue);
        floatA = 1289f;
        floatC = 6120f;
        FloatE = 8895f;
        fourthText = fourthText;
        ThirdTextValue = fourthText;
        secondText = string.Format(secondText, firstText);
        // This is 1 for finite nonzero doubleB and NaN otherwise. It is then used as a divisor on
        // the next use.
        doubleA = doubleB / doubleB;
        CountK = CountS;
        CountB = CountS;
        doubleB = doubleC / doubleA;
        doubleC = doubleA - doubleA;
        doubleA = 508;
        doubleC = 3129;
        doubleA = 1955;
        // doubleA was last set to 1955, so doubleB is scaled by 1955.
        doubleB = doubleB * doubleA;
    }
    public void Step28()
    {
        fourthText = string.Format(firstText, secondText);
        floatA = 7376f;
        floatC = 7904f;
        floatE = 5975f;
        // The loop runs CountC times. For example, CountC 2 with intF 0 adds 1 + 2 = 3 to CountL
        // and leaves intF at 2.
        for (int i = 0; i < CountC; i++)
        {
            IntF++;
            CountL += IntF;
        }
        doubleB = doubleC + doubleA;
        // fourthText has just been rebuilt, so the new value is what gets formatted into
        // thirdText.
        ThirdTextValue = string.Format(thirdText, fourthText);
        doubleA = doubleB / doubleA;
        fourthText = string.Format(fourthText, firstText);
        firstText = firstText + thirdText;
        secondText = ThirdTextValue;
        thirdText = ThirdTextValue;
        floatC = FloatC;
        floatA = FloatC;
    }
    public void Step29()
    {
        // These float literals are whole numbers and convert exactly when stored in the double.
        doubleB = 4941f;
        doubleB = 277f;
        doubleB = 8708f;
        flagB = flagE && FlagC;
        CountD = intG + CountC;
        floatC = floatA + FloatC;
        doubleB = doubleB + doubleC;
        floatD = floatA;
        floatB = floatA;
        secondText = fourthText + secondText;
        CountC = CountH - CountJ;
        flagJ = flagC || FlagC;
        // IntFMirror reads intF, so CountJ becomes intE + intF.
        CountJ = intE + IntFMirror;
    }
    public void Step30()
    {
        firstText = secondText + secondText;
        CountO = 45997;
        CountH = 20490;
        intF = 17270;
        doubleB = 8222;
        doubleA = 3532;
        doubleB = 119;
        FloatE = floatC / FloatE;
        if (flagE)
        {
            flagH = !flagG;
        }
        thirdText = string.Format(firstText, thirdText);
        flagD = FlagC && flagA;
        // intF was set to 17270 above, so CountA 10 gives 1727, and CountA 0 gives 0.
        CountJ = CountA != 0 ? IntF / CountA : 0;
        floatB = floatB + floatA;
        thirdText = string.Format(fourthText, thirdText);
    }
}
