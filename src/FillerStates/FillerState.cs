/*
 * Holds a large set of numeric, boolean and string fields that thirty public Step methods read and
 * overwrite in place, with no return values and no parameters. Each step mixes arithmetic, string
 * concatenation, string.Format calls, conditional flag flips and counting loops over the shared
 * fields. Several properties are second names for private or public fields, so a write through one
 * name changes what every other name for that field reads. Nothing in the class sequences the
 * calls, so each step's results depend on which steps ran before it. Fields start at their
 * language defaults: zero, false and null.
 */
using UnityEngine;

namespace FillerStates
{
internal class FillerState
{
    public float FloatA;
    private float floatB;
    private int intA;
    private float floatC;

    public double DoubleA;

    /// <summary>
    /// floatD is reachable under three names: this field, FloatDAlias and FloatDCopy all read and
    /// write the same storage.
    /// </summary>
    private float floatD;

    public int CountB { get; set; }

    private float floatE;
    private bool flagA;

    /// <summary>
    /// FlagCAlias has no storage of its own; getting or setting it reads or writes flagC directly.
    /// </summary>
    public bool FlagCAlias
    {
        get { return this.flagC; }
        set { this.flagC = value; }
    }

    public bool FlagB;
    public float FloatF;
    private bool flagC;
    public float FloatG;
    private double doubleB;
    private string textA;
    private string textB;
    private string textC;
    private double doubleC;
    private int intB;

    /// <summary>
    /// Same storage as floatD and FloatDCopy, so a write here is visible through both other names
    /// at once.
    /// </summary>
    public float FloatDAlias
    {
        get { return this.floatD; }
        set { this.floatD = value; }
    }

    public int CountC { get; set; }

    public int CountD { get; set; }

    public int CountE { get; set; }

    public string TextD;
    private float floatH;
    private string textE;
    private double doubleD;
    public bool FlagD;
    public int CountA;
    private bool flagE;

    public bool FlagF;

    public int CountF { get; set; }

    public int CountG { get; set; }

    public int CountH { get; set; }

    public int CountI { get; set; }

    public int CountJ { get; set; }

    public int CountK { get; set; }

    public int CountL { get; set; }

    public int CountM { get; set; }

    public int CountN { get; set; }

    /// <summary>
    /// FlagDAlias is the public field FlagD under a second name; conditions that test both test one
    /// value twice.
    /// </summary>
    public bool FlagDAlias
    {
        get { return this.FlagD; }
        set { this.FlagD = value; }
    }

    /// <summary>
    /// TextBAlias reads and writes textB, so textB and TextBAlias always hold the same string.
    /// </summary>
    public string TextBAlias
    {
        get { return this.textB; }
        set { this.textB = value; }
    }

    public int CountO { get; set; }

    public int CountP { get; set; }

    public int CountQ { get; set; }

    public int CountR { get; set; }

    /// <summary>
    /// FloatDCopy aliases floatD just as FloatDAlias does; it keeps no separate copy of the value.
    /// </summary>
    public float FloatDCopy
    {
        get { return this.floatD; }
        set { this.floatD = value; }
    }

    public int CountS { get; set; }

    public int CountT { get; set; }

    public int CountU { get; set; }

    public int CountV { get; set; }

    public int CountW { get; set; }

    public int CountX { get; set; }

    public int CountY { get; set; }

    /// <summary>
    /// FlagEAlias wraps flagE; toggling it toggles flagE.
    /// </summary>
    public bool FlagEAlias
    {
        get { return this.flagE; }
        set { this.flagE = value; }
    }

    private string textF;
    private string textG;
    private string textH;
    private int intC;

    public void Step01()
    {
        // FlagF can only gain true here: it becomes true once flagC is true, and otherwise keeps
        // its old value.
        this.FlagF = this.FlagCAlias || this.FlagF;
        this.CountT = this.CountO;
        this.CountA = this.CountO;
        this.doubleC = 2045d;
        this.doubleC = 2356d;
        this.DoubleA = 3189d;

        this.CountW = this.CountU - this.CountG;
        this.floatE = this.floatE - this.FloatG;

        // When FlagD and flagE are both true, flagE is flipped to false, so after this block those
        // two are never true together.
        if (this.FlagD && this.flagE)
        {
            this.FlagEAlias = !this.FlagEAlias;
        }

        // doubleC and doubleB both take doubleD's current value; if Step02 runs next, doubleD is
        // multiplied by this copy of itself, e.g. 3 becomes 9.
        this.doubleC = this.doubleD;
        this.doubleB = this.doubleD;
        // Uses floatE after the previous subtraction: FloatA 1, floatE 5 and FloatG 2 give floatE
        // 3, then FloatG 4.
        this.FloatG = this.FloatA + this.floatE;
        // Appends textA to textB through the alias; a null operand acts as empty, so null plus
        // "ab" yields "ab".
        this.TextBAlias = this.textB + this.textA;
        // FloatDCopy and floatD are the same field, so after these three lines floatD holds 202.
        this.FloatDCopy = 7657f;
        this.FloatF = 1232f;
        this.floatD = 202f;
    }

    public void Step02()
    {
        // int product; in the default unchecked context an overflow wraps around instead of
        // throwing.
        this.CountE = this.CountW * this.CountK;
        this.doubleD = this.doubleD * this.doubleB;
        this.DoubleA = 4822d;
        this.doubleB = 747d;
        this.DoubleA = 2793d;
        this.doubleB = 3394d;
        this.doubleB = 2375d;
        this.doubleC = 7320d;
        this.CountH = this.CountH / this.CountH;
        this.DoubleA = this.DoubleA;
        this.DoubleA = this.DoubleA;

        // flagE ends true whenever FlagF or FlagD is true.
        this.FlagEAlias = this.FlagF || this.FlagD;
        this.textF = this.TextBAlias;
        this.TextBAlias = this.TextBAlias;
        this.textE = this.textE;
        this.textC = this.textE;

        // Stores floatC plus floatE into floatD through its alias.
        this.FloatDAlias = this.floatC + this.floatE;
    }

    public void Step03()
    {
        // flagE can only be true here when FlagD and flagA both are.
        this.flagE = this.FlagDAlias && this.flagA;

        // CountP becomes CountL times intA.
        this.CountP = this.CountL * this.intA;
        this.FloatF = 8070f;
        this.FloatDCopy = 290f;

        // Both writes land in floatD, which holds 6318 before the division below.
        this.FloatDAlias = 6318f;
        this.CountM = this.CountY - this.CountP;

        // flagE was just set to FlagD and flagA, so FlagB flips exactly when FlagD and flagA are
        // both true.
        if (this.FlagEAlias && this.FlagD)
        {
            this.FlagB = !this.FlagB;
        }
        // Both operands are FlagD, so flagC ends equal to FlagD.
        this.flagC = this.FlagD && this.FlagDAlias;

        // Divides by floatH before the next line replaces it; float division by zero gives
        // infinity instead of throwing, e.g. 6318 divided by 0 is positive infinity.
        this.FloatDAlias = this.FloatDAlias / this.floatH;
        this.floatH = this.FloatA * this.floatB;
        // textC is used as a composite format string: "x{0}" formatted with itself gives "xx{0}";
        // a null format throws ArgumentNullException and unbalanced braces throw FormatException.
        this.textC = string.Format(this.textC, this.textC);

        this.floatB = 3282f;
        this.FloatG = 1531f;
        this.FloatG = 2620f;
    }

    public void Step04()
    {
        this.floatH = this.FloatF * this.floatE;
        this.floatH = this.floatE + this.FloatA;
        this.DoubleA = 5239d;
        this.doubleB = 7047d;
        this.doubleB = 5398d;
        this.doubleD = 5137d;

        this.doubleC = 9671d;
        this.doubleD = 4684d;
        this.DoubleA = 2725d;
        this.DoubleA = 7351d;
        this.DoubleA = 655d;

        // Integer division truncates toward zero, so CountE 7 and intB 2 give CountO 3; intB 0
        // throws DivideByZeroException.
        this.CountO = this.CountE / this.intB;
        this.doubleC = this.doubleD / this.doubleC;
        this.doubleC = 5226d;
        this.doubleC = 4875d;
        this.doubleC = 1330d;

        // textF becomes textB followed by textE.
        this.textF = this.textB + this.textE;

        // When flagA is true flagC is cleared; when flagA is false flagC keeps its value.
        if (this.flagA)
        {
            this.FlagCAlias = !this.flagA;
        }
    }

    public void Step05()
    {
        // flagE stays true only if FlagD is also true.
        this.flagE = this.FlagDAlias && this.flagE;
        this.CountS = 83350;
        this.CountX = 29078;
        this.CountL = 58967;

        this.doubleB = this.doubleC * this.doubleD;
        this.FloatDCopy = 2862f;

        // floatD is 9072 from here, so floatH becomes 9072 minus FloatF.
        this.FloatDAlias = 9072f;
        this.floatC = 6705f;
        this.floatH = this.FloatDAlias - this.FloatF;

        this.textE = this.textA;
        this.textE = this.textA;
        this.textH = this.textB + this.textB;
        // floatH is 9072 minus the old FloatF and floatD is 9072, so FloatF ends as its old value
        // negated, e.g. 5 becomes -5, up to float rounding.
        this.FloatF = this.floatH - this.floatD;
        // Scales floatE by 9072, the value floatD now holds.
        this.floatE = this.FloatDAlias * this.floatE;
        this.textA = this.textA;
        // textB takes textA, while textH keeps two copies of the earlier textB.
        this.textB = this.textA;
    }

    public void Step06()
    {
        // Both operands are floatD, so floatD doubles, e.g. 2.5 becomes 5.
        this.FloatDCopy = this.floatD + this.FloatDCopy;
        this.textE = this.textA + this.textG;
        this.CountH = 44455;
        this.CountP = 70704;
        this.CountH = 11121;

        // textF is the format string and textA fills its {0} placeholder.
        this.textH = string.Format(this.textF, this.textA);
        this.FloatDAlias = this.FloatDCopy / this.FloatDAlias;
        this.textG = this.textE + this.textC;
        // CountP was just set to 70704, so intB truncates to 0 unless its magnitude is at least
        // 70704.
        this.intB = this.intB / this.CountP;
        this.DoubleA = this.doubleB * this.doubleB;
        // Prefixes TextD with the formatted textH.
        this.TextD = this.textH + this.TextD;
        this.floatE = this.floatE / this.FloatG;
    }

    public void Step07()
    {
        // doubleD becomes doubleC squared.
        this.doubleD = this.doubleC * this.doubleC;
        // textC becomes TextD repeated twice.
        this.textC = this.TextD + this.TextD;
        this.DoubleA = this.DoubleA * this.DoubleA;
        this.doubleB = 5782d;
        this.doubleD = 2829d;
        this.doubleB = 7403d;

        this.textH = this.textF;
        this.textH = this.textF;
        // Prefixes textF with the new textC.
        this.textF = this.textC + this.textF;
        this.FloatF = this.floatD + this.floatC;

        // When FlagB is true, flagC is set to the opposite of FlagD.
        if (this.FlagB)
        {
            this.FlagCAlias = !this.FlagD;
        }
        // FloatF becomes floatH divided by floatD.
        this.FloatF = this.floatH / this.FloatDAlias;

        // flagE ends true whenever FlagD or flagC is true.
        this.FlagEAlias = this.FlagD || this.FlagCAlias;
    }

    public void Step08()
    {
        // CountA becomes CountS minus CountO.
        this.CountA = this.CountS - this.CountO;
        // Adds FloatF to floatD in place through the alias.
        this.FloatDAlias = this.floatD + this.FloatF;
        // textB serves as the format string here, with textA as its argument.
        this.TextD = string.Format(this.textB, this.textA);

        // floatB and FloatA both take floatC.
        this.floatB = this.floatC;
        this.FloatA = this.floatC;
        // Truncating integer division; CountB must be nonzero or DivideByZeroException is thrown.
        this.intA = this.CountR / this.CountB;
        this.textG = string.Format(this.textE, this.textF);
        // CountW must also be nonzero for this division.
        this.intA = this.CountH / this.CountW;
        // floatE becomes floatD minus floatH.
        this.floatE = this.FloatDCopy - this.floatH;
        this.doubleB = 9211d;
        this.doubleC = 5185d;
        this.doubleC = 6239d;
        // FlagF gains true from flagA and otherwise keeps its value.
        this.FlagF = this.flagA || this.FlagF;
    }

    public void Step09()
    {
        // Replaces floatD with floatD divided by FloatA.
        this.FloatDAlias = this.floatD / this.FloatA;
        this.textB = this.textG + this.textE;
        // textB now holds textA, so TextD and textG below also end equal to textA.
        this.TextBAlias = this.textA;
        this.TextD = this.textA;
        // flagC flips only when FlagD and flagE are both true.
        if (this.FlagDAlias && this.FlagEAlias)
        {
            this.FlagCAlias = !this.FlagCAlias;
        }
        // floatC becomes FloatA divided by floatE.
        this.floatC = this.FloatA / this.floatE;
        this.floatD = this.FloatDCopy;
        this.FloatDCopy = this.FloatDCopy;

        this.TextD = this.TextBAlias;
        this.textG = this.TextBAlias;
        this.doubleD = this.doubleD * this.doubleB;

        // Runs CountV times, zero times if CountV is zero or negative; with CountS 0 and CountV 3,
        // CountS ends at 3 and CountJ grows by 1 + 2 + 3 = 6.
        for (int i = 0; i < this.CountV; i++)
        {
            this.CountS++;
            this.CountJ += this.CountS;
        }

        // When FlagD is true flagC ends as the negation of FlagF, whatever the block above did.
        if (this.FlagD)
        {
            this.FlagCAlias = !this.FlagF;
        }
    }

    public void Step10()
    {
        this.FloatG = this.floatD;
        this.floatH = this.floatD;

        // When FlagD is true flagE is flipped.
        if (this.FlagDAlias)
        {
            this.FlagEAlias = !this.flagE;
        }
        this.floatB = this.floatE;
        this.FloatF = this.floatE;
        this.doubleB = this.doubleD;
        this.doubleD = this.doubleD;
        // CountQ and CountC both take intC; CountC is the counter the loop below advances.
        this.CountQ = this.intC;
        this.CountC = this.intC;
        this.doubleC = this.doubleC / this.doubleC;
        // CountG becomes intB minus intC, since CountC was just copied from intC.
        this.CountG = this.intB - this.CountC;
        // With intC 2 and CountD 2, CountC goes to 3 then 4 and CountY grows by 7.
        for (int i = 0; i < this.CountD; i++)
        {
            this.CountC++;
            this.CountY += this.CountC;
        }
        // Multiplies doubleC by doubleD in place.
        this.doubleC = this.doubleC * this.doubleD;
        // FloatF becomes floatD divided by floatC.
        this.FloatF = this.floatD / this.floatC;
    }

    public void Step11()
    {
        // doubleB becomes DoubleA minus doubleC, and DoubleA is then rebuilt from it below.
        this.doubleB = this.DoubleA - this.doubleC;
        // CountN becomes CountA times CountG.
        this.CountN = this.CountA * this.CountG;
        this.floatE = this.FloatDAlias * this.floatE;
        this.doubleD = this.doubleD / this.doubleD;
        // textE is the format string and textB fills it; the result is stored back into textB.
        this.textB = string.Format(this.textE, this.TextBAlias);
        this.textA = string.Format(this.TextBAlias, this.TextBAlias);
        this.CountM = this.intC;
        this.CountC = this.intC;
        // textA ends equal to the textB produced by the first Format call.
        this.textA = this.TextBAlias;
        this.TextBAlias = this.TextBAlias;
        this.DoubleA = this.doubleB * this.doubleC;
        // floatD becomes floatC minus floatD.
        this.FloatDAlias = this.floatC - this.FloatDCopy;
    }

    public void Step12()
    {
        this.doubleB = this.DoubleA;
        this.doubleD = this.DoubleA;

        // CountH is computed from CountA before the next line replaces CountA; CountT and CountW
        // must be nonzero.
        this.CountH = this.CountA / this.CountT;
        this.CountA = this.CountE / this.CountW;

        this.textE = this.TextD;
        this.textF = this.TextD;
        this.DoubleA = 9298d;
        this.DoubleA = 1872d;
        this.doubleC = 5208d;
        this.FloatF = 3614f;
        this.FloatG = 8039f;
        this.FloatF = 3310f;

        // Whenever FlagD is true it is flipped, so FlagD is always false after this block; flagA
        // below is handled the same way.
        if (this.FlagD || this.FlagD)
        {
            this.FlagD = !this.FlagD;
        }
        // floatD becomes 8039 minus FloatA.
        this.FloatDAlias = this.FloatG - this.FloatA;
        if (this.flagA || this.flagA)
        {
            this.flagA = !this.flagA;
        }
        // FlagB ends true only if flagE and FlagF are both true.
        this.FlagB = this.flagE && this.FlagF;
    }

    public void Step13()
    {
        // flagA ends true when flagE or FlagD is true.
        this.flagA = this.flagE || this.FlagDAlias;
        // FlagF ends true exactly when FlagD is true and FlagF was false: a true FlagF flips to
        // false, a false one flips only if FlagD is true.
        if (this.FlagDAlias || this.FlagF)
        {
            this.FlagF = !this.FlagF;
        }
        // floatE becomes floatC divided by FloatG.
        this.floatE = this.floatC / this.FloatG;
        this.doubleD = this.doubleD / this.doubleD;

        this.doubleD = 9530d;
        this.doubleC = 8599d;
        this.doubleC = 3206d;

        // Adds FloatF to floatH in place.
        this.floatH = this.FloatF + this.floatH;
        this.CountL = 88840;
        this.CountJ = 69971;
        this.CountO = 42649;

        // CountB becomes the sum of CountQ and CountT.
        this.CountB = this.CountQ + this.CountT;
        this.textH = this.textC + this.textE;
        // doubleC becomes doubleB minus 9530, the value doubleD holds.
        this.doubleC = this.doubleB - this.doubleD;
    }

    public void Step14()
    {
        this.doubleC = this.doubleC - this.doubleC;
        // Writes floatH minus floatC into floatD, which FloatF then reads two lines below.
        this.FloatDCopy = this.floatH - this.floatC;
        this.textH = string.Format(this.textE, this.textH);
        // Truncating integer division; CountD must be nonzero.
        this.CountV = this.CountA / this.CountD;

        this.FloatF = this.FloatA + this.FloatDAlias;
        // Divides doubleB by DoubleA in place.
        this.doubleB = this.doubleB / this.DoubleA;
        this.doubleD = 7714d;
        this.DoubleA = 5821d;
        this.doubleC = 2251d;
        this.TextD = string.Format(this.textE, this.textG);
        this.TextBAlias = this.textB;
        this.textG = this.textB;
        // doubleC ends at 2251 plus 5821, which is 8072.
        this.doubleC = this.doubleC + this.DoubleA;

    }

    public void Step15()
    {
        // Multiplies CountA by CountD in place.
        this.CountA = this.CountA * this.CountD;
        // TextD is the format string and textF its argument.
        this.textA = string.Format(this.TextD, this.textF);
        this.TextBAlias = this.textC;
        this.TextBAlias = this.textC;
        // textG is used both as format string and as destination.
        this.textG = string.Format(this.textG,
                                   this.textF);

        // When flagC and FlagB are both true, FlagB is cleared.
        if (this.flagC && this.FlagB)
        {
            this.FlagB = !this.FlagB;
        }

        // doubleD becomes doubleB plus DoubleA.
        this.doubleD = this.doubleB + this.DoubleA;
        this.textC = string.Format(this.textH,
                                   this.TextD);

        this.floatH = this.FloatA - this.floatC;

        // doubleC becomes DoubleA minus doubleC.
        this.doubleC = this.DoubleA - this.doubleC;
        // Runs CountQ times: CountN advances by one each pass and CountR adds each new CountN.
        for (int i = 0; i < this.CountQ; i++)
        {
            this.CountN++;
            this.CountR += this.CountN;
        }
    }

    public void Step16()
    {
        // DoubleA becomes doubleB minus doubleC.
        this.DoubleA = this.doubleB - this.doubleC;
        // floatE becomes floatD minus FloatG.
        this.floatE = this.FloatDAlias - this.FloatG;

        this.CountH = 63312;
        this.CountB = 24936;
        this.CountD = 68430;
        this.TextD = this.textG;
        this.textG = this.textG;
        this.FlagEAlias = this.FlagEAlias && this.FlagEAlias;

        // FloatG becomes floatD plus floatH.
        this.FloatG = this.FloatDAlias + this.floatH;
        // textA is the format string and textC its argument.
        this.textA = string.Format(this.textA,
                                   this.textC);
        this.DoubleA = this.doubleD * this.doubleB;
        // CountF becomes CountA times CountX.
        this.CountF = this.CountA * this.CountX;

        // Prefixes textB with textG, which TextD also copied above.
        this.textB = this.textG + this.textB;
    }

    public void Step17()
    {
        // FlagD ends true whenever flagC or flagE is true.
        this.FlagD = this.flagC || this.FlagEAlias;

        // doubleB becomes DoubleA minus doubleB.
        this.doubleB = this.DoubleA - this.doubleB;
        // FloatF becomes FloatA divided by floatD.
        this.FloatF = this.FloatA / this.FloatDAlias;
        this.floatH = this.floatD / this.FloatDCopy;

        // flagA ends true when FlagB or flagE is true.
        this.flagA = this.FlagB || this.flagE;

        this.doubleD = this.doubleD - this.doubleC;
        // When flagE and flagC are both true, flagC is cleared.
        if (this.flagE && this.flagC)
        {
            this.flagC = !this.flagC;
        }
        this.textB = this.textE;

        this.textB = this.textE;
        // floatC returns to FloatF up to rounding: FloatF 5 and floatE 2 give FloatA 3, then
        // floatC 5.
        this.FloatA = this.FloatF - this.floatE;
        this.floatC = this.FloatA + this.floatE;

    }

    public void Step18()
    {
        // textA is the format string and textH its argument.
        this.textG = string.Format(this.textA,
                                   this.textH);
        this.textB = this.textF;

        this.textF = this.textF;
        // Prefixes TextD with textA.
        this.TextD = this.textA + this.TextD;
        // CountA becomes CountC plus CountI.
        this.CountA = this.CountC + this.CountI;

        this.doubleC = this.DoubleA;
        this.doubleD = this.DoubleA;
        // When flagE is true it is set to the opposite of FlagB.
        if (this.flagE)
        {
            this.FlagEAlias = !this.FlagB;
        }

        this.doubleC = 3214d;
        this.doubleC = 3495d;
        this.DoubleA = 872d;
        // floatD becomes FloatG divided by floatD, since FloatDCopy is floatD.
        this.floatD = this.FloatG / this.FloatDCopy;

        // When flagA and FlagD are both true, flagA is cleared.
        if (this.flagA && this.FlagDAlias)
        {
            this.flagA = !this.flagA;
        }
        // doubleD still holds DoubleA's value from before 872 was stored, since it copied it at
        // the start of this method.
        this.doubleD = this.doubleB + this.doubleD;
    }

    public void Step19()
    {
        // TextD becomes textC followed by textH.
        this.TextD = this.textC + this.textH;
        // Runs CountR times: CountG advances by one each pass and CountW adds each new CountG.
        for (int i = 0; i < this.CountR; i++)
        {
            this.CountG++;
            this.CountW += this.CountG;
        }
        this.doubleD = this.DoubleA - this.doubleB;
        // Multiplies CountX by CountL in place.
        this.CountX = this.CountX * this.CountL;

        this.doubleD = this.doubleD;
        // DoubleA ends equal to DoubleA minus doubleB as computed above.
        this.DoubleA = this.doubleD;
        // Divides by the CountX just multiplied; a zero CountX throws DivideByZeroException.
        this.CountP = this.CountY / this.CountX;
        this.doubleC = this.doubleB;
        this.doubleB = this.doubleB;
        // textA is the format string and textE its argument.
        this.textE = string.Format(this.textA,
                                   this.textE);
        // textG becomes textB repeated twice.
        this.textG = this.textB + this.textB;

        this.floatC = 5257f;
        this.FloatG = 4177f;
        this.FloatF = 3782f;
    }

    public void Step20()
    {
        // textF takes textB's value through the alias.
        this.textF = this.TextBAlias;
        this.textF = this.TextBAlias;
        // textH and textG both take textA.
        this.textH = this.textA;
        this.textG = this.textA;
        this.doubleD = this.doubleC - this.doubleD;
        this.CountX = this.CountY - this.CountM;
        // doubleD becomes doubleB divided by doubleC.
        this.doubleD = this.doubleB / this.doubleC;

        // flagE ends true only when flagC and FlagD are both true.
        this.flagE = this.flagC && this.FlagD;
        // CountD becomes CountL minus CountU.
        this.CountD = this.CountL - this.CountU;
        // Appends TextD to textH.
        this.textH = this.textH + this.TextD;
        // With doubleB 6 and doubleC 3, doubleD is 2 and doubleB ends at 3, matching doubleC.
        this.doubleB = this.doubleB / this.doubleD;
        // flagE true already implies FlagD true, so this flip clears FlagD whenever flagE and
        // flagA are both true.
        if (this.flagE && this.flagA)
        {
            this.FlagDAlias = !this.FlagDAlias;
        }
    }

    public void Step21()
    {
        // textB and TextD both take textH.
        this.TextBAlias = this.textH;
        this.TextD = this.textH;

        this.floatH = 3589f;
        this.FloatF = 3150f;
        this.floatH = 5460f;
        // Divides doubleD by doubleC in place.
        this.doubleD = this.doubleD / this.doubleC;
        this.intA = 88672;
        this.CountM = 94849;
        this.CountE = 34888;
        this.doubleB = this.doubleD * this.DoubleA;
        this.FloatF = 1018f;
        this.floatD = 8306f;
        this.FloatDCopy = 957f;
        this.doubleB = this.DoubleA * this.doubleD;
        // textC is the format string and textH its argument.
        this.textE = string.Format(this.textC,
                                   this.textH);
        this.doubleC = 362d;
        this.doubleB = 6427d;
        this.DoubleA = 4275d;
        // doubleD ends at 6427 times 4275, which is 27475425.
        this.doubleD = this.doubleB * this.DoubleA;
    }

    public void Step22()
    {
        // FlagB stays true only if FlagD is true.
        this.FlagB = this.FlagB && this.FlagD;
        this.doubleC = this.doubleB - this.doubleB;
        // When FlagB is true, flagC is flipped.
        if (this.FlagB)
        {
            this.FlagCAlias = !this.flagC;
        }
        // Runs CountJ times: CountD advances by one each pass and CountK adds each new CountD.
        for (int i = 0; i < this.CountJ; i++)
        {
            this.CountD++;
            this.CountK += this.CountD;
        }
        // A true flagA becomes false, and a false one becomes true only when flagE is true.
        if (this.flagE || this.flagA)
        {
            this.flagA = !this.flagA;
        }
        // CountB becomes CountE times CountO.
        this.CountB = this.CountE * this.CountO;
        // CountT and CountY both take CountD as it stands after the loop.
        this.CountT = this.CountD;
        this.CountY = this.CountD;
        // FlagB flips when flagE or FlagB is true, so a true FlagB always becomes false here.
        if (this.FlagEAlias || this.FlagB)
        {
            this.FlagB = !this.FlagB;
        }
        // textE and textG both take textB.
        this.textE = this.TextBAlias;
        this.textG = this.TextBAlias;
        // doubleC becomes doubleB minus DoubleA.
        this.doubleC = this.doubleB - this.DoubleA;
    }

    public void Step23()
    {
        this.DoubleA = this.doubleB * this.doubleB;

        // DoubleA becomes doubleC times doubleB.
        this.DoubleA = this.doubleC * this.doubleB;
        // floatE and FloatA both take floatH.
        this.floatE = this.floatH;
        this.FloatA = this.floatH;

        // CountX becomes CountG plus CountE.
        this.CountX = this.CountG + this.CountE;
        // When flagE is true, flagC is set to the opposite of FlagD.
        if (this.FlagEAlias)
        {
            this.flagC = !this.FlagD;
        }
        // floatD becomes twice floatH and is then squared below: floatH 3 gives 6, then 36.
        this.floatD = this.floatE + this.floatE;
        // doubleC becomes doubleD divided by DoubleA.
        this.doubleC = this.doubleD / this.DoubleA;

        this.floatD = this.FloatDAlias * this.FloatDCopy;
        this.DoubleA = 2423d;
        this.doubleD = 4354d;
        this.doubleC = 6111d;
        // intC and CountY both take intA.
        this.intC = this.intA;
        this.CountY = this.intA;
    }
    public void Step24()
    {
        // textH and TextD both take textB.
        this.textH = this.TextBAlias;
        this.TextD = this.TextBAlias;

        this.textA = string.Format(this.TextBAlias,
                                   this.textG);
        // textA becomes textC followed by textB.
        this.textA = this.textC + this.TextBAlias;
        // intB becomes CountU minus CountN.
        this.intB = this.CountU - this.CountN;

        // flagA ends true only when flagC and flagE are both true.
        this.flagA = this.FlagCAlias && this.flagE;
        // FlagD can only gain true here, from FlagF.
        this.FlagDAlias = this.FlagD || this.FlagF;

        this.DoubleA = 2385d;
        this.doubleC = 9157d;
        this.doubleC = 9464d;

        // doubleD becomes 9464 plus 2385, which is 11849.
        this.doubleD = this.doubleC + this.DoubleA;
        // floatE takes floatD, and floatB then adds floatD to itself.
        this.floatE = this.floatD;
        this.floatD = this.floatD;

        this.floatB = this.floatD + this.floatB;
    }

    public void Step25()
    {
        // CountV starts at 22443, which the loop below adds to.
        this.CountO = 7227;
        this.CountV = 22443;
        this.CountU = 70749;

        this.floatD = 2533f;
        this.floatC = 1793f;
        this.FloatG = 9784f;

        this.textB = this.textA + this.textH;
        // floatD becomes floatH minus FloatA.
        this.FloatDAlias = this.floatH - this.FloatA;
        this.doubleC = this.doubleB * this.doubleB;
        // With CountM 0 and CountK 2, CountM goes to 1 then 2 and CountV ends at 22446.
        for (int i = 0; i < this.CountK; i++)
        {
            this.CountM++;
            this.CountV += this.CountM;
        }

        this.textB = string.Format(this.textA, this.TextD);
        this.doubleD = this.doubleB + this.doubleD;

        // Truncating integer division; CountL must be nonzero.
        this.CountO = this.CountI / this.CountL;
        // doubleD becomes doubleB times doubleD, using the sum computed above.
        this.doubleD = this.doubleB * this.doubleD;
    }

    public void Step26()
    {
        // CountM becomes CountD times CountG.
        this.CountM = this.CountD * this.CountG;
        this.FloatDCopy = this.FloatA * this.floatB;
        // A true FlagF stays true only when flagE is false; a false FlagF is left as is.
        if (this.FlagF)
        {
            this.FlagF = !this.flagE;
        }
        this.FloatDAlias = 9198f;
        this.FloatDCopy = 5669f;
        this.FloatA = 476f;

        // Adds DoubleA to doubleC in place.
        this.doubleC = this.doubleC + this.DoubleA;
        this.doubleB = this.doubleC;
        this.doubleB = this.doubleC;
        // doubleB ends equal to doubleD.
        this.doubleB = this.doubleD;
        this.doubleB = this.doubleD;

        // textB becomes TextD followed by the old textB.
        this.TextBAlias = this.TextD + this.textB;
        // Reads textB after the line above changed it.
        this.textC = this.textB + this.textE;

        // CountA and CountD both take CountV.
        this.CountA = this.CountV;
        this.CountD = this.CountV;
    }

    public void Step27()
    {
        this.CountS = this.CountW + this.CountU;
        // FlagF gains true from flagC and otherwise keeps its value.
        this.FlagF = this.FlagF || this.flagC;
        // When flagA is true, flagE is set to the opposite of FlagD.
        if (this.flagA)
        {
            this.flagE = !this.FlagD;
        }
        // When FlagB is true, flagA is flipped.
        if (this.FlagB && this.FlagB)
        {
            this.flagA = !this.flagA;
        }
        // When FlagD is true, FlagB is cleared.
        if (this.FlagDAlias)
        {
            this.FlagB = !this.FlagDAlias;
        }

        // CountS becomes intB plus CountD.
        this.CountS = this.intB + this.CountD;
        // Multiplies doubleD by DoubleA in place.
        this.doubleD = this.DoubleA * this.doubleD;
        // textA, textC and TextD all end equal to textG.
        this.textA = this.textG;
        this.textC = this.textG;

        this.TextD = this.textC;
        this.TextD = this.textC;
        // Reads FlagB and flagA after the blocks above may have changed them.
        if (this.FlagB || this.flagA)
        {
            this.flagA = !this.flagA;
        }
    }

    public void Step28()
    {
        // Runs CountK times; CountT keeps the running sum, while CountY is reassigned right after
        // the loop.
        for (int i = 0; i < this.CountK; i++)
        {
            this.CountY++;
            this.CountT += this.CountY;
        }

        this.CountY = this.CountX - this.CountA;
        // flagE ends equal to FlagF.
        this.FlagEAlias = this.FlagF || this.FlagF;
        this.FlagEAlias = this.FlagF || this.FlagF;
        this.CountS = 97605;
        this.intB = 31684;
        this.CountW = 2085;
        this.doubleC = this.doubleD;
        this.doubleD = this.doubleD;
        // floatH becomes floatD minus FloatG.
        this.floatH = this.floatD - this.FloatG;

        this.DoubleA = 8371d;
        this.doubleB = 6226d;
        this.DoubleA = 5598d;
        // TextD and textC take textB before textB itself is replaced by textE.
        this.TextD = this.textB;
        this.textC = this.textB;
        this.textH = this.textE;

        this.textB = this.textE;
    }

    public void Step29()
    {
        // textC becomes textF repeated twice.
        this.textC = this.textF + this.textF;
        // textB becomes TextD followed by textG.
        this.textB = this.TextD + this.textG;

        // floatH becomes FloatF minus floatC.
        this.floatH = this.FloatF - this.floatC;
        // CountK becomes CountH minus CountP.
        this.CountK = this.CountH - this.CountP;
        // textF "ab" gives textC "abab" above and textG "abababab" here.
        this.textG = this.textC + this.textC;
        this.doubleB = this.doubleC / this.doubleC;

        this.DoubleA = this.doubleD;
        this.doubleB = this.doubleD;
        this.DoubleA = 6813d;
        this.DoubleA = 8609d;
        this.DoubleA = 7437d;

        // flagC gains true from FlagF and otherwise keeps its value.
        this.FlagCAlias = this.flagC || this.FlagF;
        // floatD takes FloatA.
        this.FloatDCopy = this.FloatA;
        this.FloatDCopy = this.FloatA;
    }

    public void Step30()
    {
        // Truncating integer division; CountK must be nonzero.
        this.CountV = this.CountU / this.CountK;

        // FloatF takes floatC and is doubled below, so floatC 1.5 gives FloatF 3.
        this.FloatF = this.floatC;
        this.floatC = this.floatC;

        // doubleD becomes doubleB plus DoubleA, and DoubleA is then that sum divided by doubleC.
        this.doubleD = this.doubleB + this.DoubleA;
        this.DoubleA = this.doubleD / this.doubleC;

        // textF and textB both take textC.
        this.textF = this.textC;
        this.TextBAlias = this.textC;

        this.FloatF = this.FloatF + this.FloatF;
        // textA is used as format string and argument at once.
        this.textH = string.Format(this.textA,
                                   this.textA);

        // FlagD can only lose true here, keeping it only when flagA is true.
        this.FlagDAlias = this.FlagD && this.flagA;
        // Reads textG before the next line replaces it.
        this.textE = this.TextD + this.textG;

        this.textG = this.textC + this.textB;
    }
}
}
