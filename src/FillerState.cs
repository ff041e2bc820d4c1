/// <summary>
/// Keeps a large set of string, float, double, int and bool fields plus many integer
/// auto-properties, and thirty parameterless void Step methods that each read and overwrite a mix
/// of them. Several properties are aliases: Scale and Magnitude both read and write factorG, Title
/// and Description both read and write textC, Label wraps textH and Total wraps countC, so a write
/// through one name is seen through the others. Steps pass values to each other only through this
/// shared state, so the result of any step depends on which steps ran before it and in what order.
/// Fields start at their defaults: null strings, zero numbers and false flags.
/// </summary>
internal class FillerState {
    public string textA;
    private string textB;
    private float factorA;
    public float factorB;
    private float factorC;
    private bool flagA;
    private int countA;
    private double valueA;
    public string textC;
    public string textD;
    private float factorD;
    public float factorE;
    private float factorF;
    private int countB;
    private string textE;
    private string textF;
    private int countC;
    private double valueB;
    private string textG;
    public float factorG;
    public bool flagB;
    private int countD;
    private int countE;
    private double valueC;
    private float factorH;
    public string textH;
    public bool flagC;
    private bool flagD;
    public float factorI;
    public string textI;

    /// <summary>
    /// Sets nothing, so on a fresh instance Label is null and Step01 throws ArgumentNullException
    /// at its string.Format call; Label must be assigned first.
    /// </summary>
    public FillerState() {
    }

    public string Label {
        get { return textH; }
        set { textH = value; }
    }

    public int CounterA {
        get;
        set;
    }

    public int CounterB {
        get;
        set;
    }

    public int CounterC {
        get;
        set;
    }

    public int CounterD {
        get;
        set;
    }

    public int CounterE {
        get;
        set;
    }

    public int CounterF {
        get;
        set;
    }

    public int CounterG {
        get;
        set;
    }

    public int CounterH {
        get;
        set;
    }

    public int CounterI {
        get;
        set;
    }

    public int CounterJ {
        get;
        set;
    }

    public int CounterK {
        get;
        set;
    }

    public int CounterL {
        get;
        set;
    }

    public float Scale {
        get { return factorG; }
        set { factorG = value; }
    }

    public int CounterM {
        get;
        set;
    }

    public float Magnitude {
        get { return factorG; }
        set { factorG = value; }
    }

    public int CounterN {
        get;
        set;
    }

    public int CounterO {
        get;
        set;
    }

    public string Title {
        get { return textC; }
        set { textC = value; }
    }

    public int CounterP {
        get;
        set;
    }

    public int CounterQ {
        get;
        set;
    }

    public int Total {
        get { return countC; }
        set { countC = value; }
    }

    public int CounterR {
        get;
        set;
    }

    public int CounterS {
        get;
        set;
    }

    public string Description {
        get { return textC; }
        set { textC = value; }
    }

    public int CounterT {
        get;
        set;
    }

    public int CounterU {
        get;
        set;
    }

    public int CounterV {
        get;
        set;
    }

    public int CounterW {
        get;
        set;
    }

    public int CounterX {
        get;
        set;
    }

    public void Step01() {
        // Magnitude is factorG, so factorC at the end of this step grows by factorI.
        Magnitude = factorI;
        Magnitude = factorI;
        valueB = valueB + valueC;
        textI = textG + textA;
        textC = string.Format(Label, Label);
        // Example: if valueB is 5 after the add above and valueA is 1, valueC becomes 4, valueA
        // becomes 16 and valueC ends at 9.
        valueC = valueB - valueA;
        valueA = valueC * valueC;
        valueC = valueC + valueB;
        factorC = Magnitude + factorC;
        if (flagA && flagA) {
            flagB = !flagB;
        }
        valueB = valueA / valueA;
    }

    public void Step02() {
        // Float division does not throw: a zero factorD yields infinity or NaN in factorA.
        factorA = factorH / factorD;
        CounterD = CounterU - CounterD;
        valueB = 4489;
        valueA = 1843;
        valueA = 6749;
        valueC = valueB;
        valueC = valueB;
        // textA takes textD, and the last two lines copy it into textH (Label) and textC
        // (Title/Description), so all three names read textD after this step.
        textF = textD;
        textA = textD;
        factorE = 4477f;
        factorI = 7449f;
        factorD = 5994f;
        textI = textB;
        textG = textB;
        flagD = flagD && flagA;
        factorE = factorD - factorG;
        textH = textA;
        Title = textA;
    }

    public void Step03() {
        countA = CounterS + Total;
        // Magnitude and factorG are the same field, so this divides factorG by factorI in place.
        factorG = Magnitude / factorI;
        // Runs CounterL times, and a zero or negative count skips it; with CounterP at 0 and
        // CounterL at 3, CounterP goes 1, 2, 3 and CounterC grows by 6.
        for (int i = 0; i < CounterL; i++) {
            CounterP++;
            CounterC += CounterP;
        }
        flagC = flagC && flagB;
        valueC = 810;
        valueA = 6736;
        valueC = 4599;
        valueA = valueB * valueC;
        flagB = flagC && flagC;
        textC = textG;
        textA = textG;
        factorA = 4899f;
        factorC = 2571f;
        factorI = 7191f;
        CounterJ = 92997;
        CounterM = 15079;
        CounterF = 80607;
    }

    public void Step04() {
        flagA = flagA || flagB;
        if (flagB) {
            flagC = !flagC;
        }
        // textC is the format string and textG fills {0}; any placeholder index above 0 in textC
        // makes string.Format throw FormatException.
        textI = string.Format(textC, textG);
        valueC = 2450;
        valueA = 3661;
        valueB = 4566;
        valueA = valueB;
        valueB = valueB;
        factorG = factorC * factorB;
        textH = string.Format(textH, textH);
        // Runs CounterW times, feeding the rising CounterB into the running sum CounterU.
        for (int i = 0; i < CounterW; i++) {
            CounterB++;
            CounterU += CounterB;
        }
        textI = Label;
        textE = Label;
        if (flagA) {
            flagD = !flagB;
        }
    }

    public void Step05() {
        valueC = valueC - valueA;
        // countC is the backing field of Total, so this sets Total.
        countC = CounterQ + CounterP;
        Description = string.Format(textI, textB);
        // Traced through the next lines, flagA and flagC both end equal to the incoming flagA &&
        // flagC.
        flagC = flagA && flagC;
        flagA = flagC || flagC;
        factorG = factorG;
        factorC = factorG;
        flagA = flagC && flagA;
        countD = 82428;
        countB = 69935;
        CounterR = 97886;
        textD = string.Format(textE, textF);
        flagC = flagC && flagA;
    }

    public void Step06() {
        factorI = factorD * factorF;
        valueA = valueA / valueA;
        flagA = flagC || flagC;
        valueB = valueC / valueB;
        // CounterS computed here sets the iteration count of the loops in Step03, Step12 and
        // Step29's callers that read it.
        CounterQ = CounterB + CounterA;
        CounterS = CounterM + CounterW;
        factorB = factorD / factorC;
        textC = textI + textA;
        factorA = factorB;
        // Scale writes factorG, so after this factorA, factorB and Scale/Magnitude all hold
        // factorD / factorC.
        Scale = factorB;
        // Counts with the private countB, which Step05 sets to 69935 and Step30 recomputes.
        for (int i = 0; i < CounterM; i++) {
            countB++;
            CounterC += countB;
        }
    }

    public void Step07() {
        // CounterT and Total (countC) both take CounterX here.
        CounterT = CounterX;
        countC = CounterX;
        valueA = valueA;
        valueB = valueA;
        textF = string.Format(textD, textC);
        textF = textC + textG;
        valueA = 217;
        valueB = 440;
        valueB = 7728;
        CounterM = CounterM - CounterS;
        Magnitude = factorH;
        Scale = factorH;
        // Title and Description are both textC, so textC is used as its own format string and as
        // the value for {0}.
        Title = string.Format(Title, Description);
        CounterD = 28043;
        CounterJ = 81812;
        CounterA = 62775;
        flagD = flagD && flagC;
    }

    public void Step08() {
        CounterP = 54569;
        CounterQ = 11075;
        CounterV = 78190;
        // Reads CounterJ before it is reassigned further down in this step.
        CounterT = CounterX - CounterJ;
        if (flagC) {
            flagB = !flagD;
        }
        // countD comes from Step05, Step14 or the Step29 loop, depending on which ran last.
        CounterR = countD;
        CounterV = countD;
        valueC = valueC / valueB;
        textD = textB;
        textE = textB;
        CounterJ = CounterN - CounterE;
        // Title (textC) is the format here and the previous textH fills {0}.
        textH = string.Format(Title, textH);
        valueC = valueC;
        valueB = valueC;
        textG = textF;
        textG = textF;
    }

    public void Step09() {
        factorE = factorC + factorF;
        textD = Description + Title;
        // Integer multiplication wraps around on overflow in the default unchecked context.
        CounterC = CounterT * CounterQ;
        valueC = valueA - valueA;
        // factorH and factorE capture factorG before the Scale update below adds factorF to it.
        factorH = factorG;
        factorE = factorG;
        valueA = valueB - valueB;
        if (flagA && flagB) {
            flagD = !flagD;
        }
        Description = string.Format(textC, textE);
        Scale = Magnitude + factorF;
        flagC = flagD && flagD;
    }

    public void Step10() {
        textA = textD + textH;
        valueB = valueB;
        valueC = valueB;
        CounterI = 20966;
        CounterK = 15735;
        CounterJ = 69803;
        // Integer division truncates toward zero, so 7 / 2 gives 3, and it throws
        // DivideByZeroException when CounterN is 0.
        Total = CounterW / CounterN;
        textE = string.Format(textA, textE);
        factorG = 1637f;
        factorE = 536f;
        factorB = 7205f;
        if (flagB && flagD) {
            flagA = !flagA;
        }
        valueA = valueB * valueB;
        textG = string.Format(textD, textD);
        flagC = flagB && flagB;
    }

    public void Step11() {
        valueB = valueA + valueC;
        textA = textC + textI;
        factorI = factorG * factorG;
        textI = string.Format(Label, textB);
        // textC and Description are written three times in this step; the last write through Title
        // leaves textC equal to textB, which equals the formatted textI.
        textC = textI;
        textB = textI;
        Description = textG + textB;
        CounterD = CounterG;
        CounterR = CounterG;
        // factorG is set to factorE - factorB, then the Scale line adds factorF to that same
        // field.
        factorG = factorE - factorB;
        Scale = Scale + factorF;
        textB = textB;
        Title = textB;
    }

    public void Step12() {
        // Scale, factorG and Magnitude are one field, so this doubles it: 1.5 becomes 3.
        Scale = factorG + Magnitude;
        if (flagD) {
            flagB = !flagD;
        }
        valueA = 4570;
        valueC = 2971;
        valueC = 1574;
        // Adds each new CounterO into countC, which is Total.
        for (int i = 0; i < CounterS; i++) {
            CounterO++;
            countC += CounterO;
        }
        valueC = 9797;
        valueB = 7603;
        valueB = 444;
        flagD = flagB && flagC;
        flagB = flagC && flagB;
        valueC = valueA - valueA;
        textH = string.Format(textA, textA);
        if (flagA && flagB) {
            flagC = !flagC;
        }
    }

    public void Step13() {
        // flagB takes the incoming flagD.
        flagB = flagD && flagD;
        textD = Description + textG;
        // After this toggle flagD is false, and the flagC check below leaves it equal to flagC at
        // the end of the step.
        if (flagD || flagD) {
            flagD = !flagD;
        }
        flagA = flagC && flagB;
        if (flagD) {
            flagD = !flagC;
        }
        if (flagC && flagC) {
            flagD = !flagD;
        }
        textE = Title;
        textI = Title;
        valueB = valueC * valueC;
        factorB = 8108f;
        factorA = 603f;
        factorB = 6890f;
        // An int minus itself is zero, so CounterE is reset to 0.
        CounterE = countA - countA;
    }

    public void Step14() {
        // Throws DivideByZeroException when CounterK is 0.
        countD = CounterA / CounterK;
        textC = string.Format(textA, textF);
        flagD = flagC && flagD;
        valueB = valueC - valueB;
        valueC = valueC;
        valueC = valueC;
        // Both loops run as many times as the current CounterR and CounterC values, so large
        // counters mean as many iterations.
        for (int i = 0; i < CounterR; i++) {
            CounterO++;
            CounterB += CounterO;
        }
        textH = Description;
        textH = Description;
        factorC = factorA;
        factorF = factorA;
        for (int j = 0; j < CounterC; j++) {
            CounterH++;
            CounterX += CounterH;
        }
        textC = textD + textG;
    }

    public void Step15() {
        flagB = flagD || flagB;
        Description = textA + Title;
        // Writes factorF squared into factorG.
        Scale = factorF * factorF;
        if (flagA) {
            flagD = !flagC;
        }
        // Throws DivideByZeroException when countB is 0.
        CounterP = CounterK / countB;
        CounterB = 82383;
        CounterR = 73639;
        CounterO = 91407;
        flagC = flagC && flagB;
        factorB = Magnitude - factorD;
        textG = Title;
        textA = Title;
        valueA = 1229;
        valueA = 4984;
        valueA = 8297;
    }

    public void Step16() {
        if (flagA) {
            flagD = !flagD;
        }
        // The first formatted textB is replaced at the next Format, but that call still runs and
        // can throw.
        textB = string.Format(textH, textA);
        valueC = valueA;
        valueC = valueA;
        if (flagC) {
            flagC = !flagB;
        }
        textB = string.Format(Label, textE);
        if (flagA) {
            flagD = !flagB;
        }
        valueA = valueA + valueB;
        factorD = 3899f;
        factorB = 7279f;
        Scale = 758f;
        flagA = flagA && flagB;
        CounterR = CounterT + CounterM;
    }

    public void Step17() {
        valueB = valueB;
        valueB = valueB;
        // Scale is read back immediately, so factorE becomes (factorD + factorB) * factorF.
        Scale = factorD + factorB;
        factorE = Scale * factorF;
        valueC = valueB * valueB;
        flagC = flagD && flagA;
        flagC = flagC || flagB;
        valueB = valueA / valueB;
        valueB = valueA / valueA;
        // CounterW sets the iteration count of the loops in Step04 and Step30.
        CounterW = CounterW + CounterH;
        textI = textI + Description;
    }

    public void Step18() {
        factorF = 6747f;
        factorG = 8206f;
        factorD = 7711f;
        if (flagD || flagB) {
            flagB = !flagB;
        }
        textH = string.Format(textG, textB);
        // Throws DivideByZeroException when CounterX is 0.
        CounterK = CounterG / CounterX;
        valueA = valueA + valueA;
        // factorE keeps the incoming factorA, so the last line computes 3243 times that old value.
        factorE = factorA;
        Magnitude = factorA;
        Magnitude = 4725f;
        Magnitude = 3442f;
        factorA = 3243f;
        if (flagC && flagB) {
            flagD = !flagD;
        }
        valueA = valueC + valueB;
        factorD = factorA * factorE;
    }

    public void Step19() {
        flagA = flagA || flagC;
        // Uses Description before the next line replaces it.
        textE = Description + textE;
        Description = textB + textF;
        factorH = 5343f;
        factorF = 9049f;
        factorE = 5888f;
        countE = countA + CounterG;
        flagB = flagB || flagC;
        if (flagA && flagB) {
            flagD = !flagD;
        }
        factorI = 7401f;
        factorD = 9721f;
        factorH = 4996f;
        CounterF = CounterU;
        CounterH = CounterU;
        textI = Label;
        textE = Label;
    }

    public void Step20() {
        valueB = 591f;
        valueB = 6370f;
        valueB = 8783f;
        // After the constants above, valueB is valueA - 8783.
        valueB = valueA - valueB;
        CounterD = CounterS - Total;
        textA = string.Format(textD, Label);
        CounterP = countC + CounterW;
        Description = textC;
        textD = textC;
        valueC = valueC * valueB;
        Magnitude = factorF * factorG;
        // Loops countC (Total) times, adding each new CounterQ into CounterT.
        for (int i = 0; i < countC; i++) {
            CounterQ++;
            CounterT += CounterQ;
        }
        valueC = valueC - valueC;
    }

    public void Step21() {
        // flagA ends as flagD && !(flagB && flagC): a true flagA is flipped back to false, and a
        // false one flips to true only when flagD is set.
        flagA = flagB && flagC;
        if (flagD || flagA) {
            flagA = !flagA;
        }
        factorC = factorC - factorC;
        valueC = 6048f;
        valueB = 9776f;
        valueC = 8423f;
        factorH = factorF + Magnitude;
        // factorG takes factorC, which the earlier subtraction set to factorC - factorC.
        Magnitude = factorC;
        Magnitude = factorC;
        for (int i = 0; i < CounterC; i++) {
            CounterU++;
            CounterH += CounterU;
        }
        valueA = valueB;
        valueB = valueB;
        factorC = factorH * factorE;
        valueC = 220;
        valueC = 9845;
        valueC = 4496;
    }

    public void Step22() {
        textF = textD;
        textI = textD;
        textI = textB + textI;
        textH = Label;
        textG = Label;
        factorE = Magnitude - factorE;
        factorI = factorA * factorI;
        valueA = valueB / valueA;
        factorG = factorB + factorH;
        // Uses the factorI just updated two lines above; the result is then scaled by factorG
        // through Scale.
        factorA = factorD / factorI;
        countE = countE * CounterS;
        factorA = factorA * Scale;
    }

    public void Step23() {
        // Throws DivideByZeroException when CounterU is 0.
        CounterV = CounterC / CounterU;
        CounterL = CounterT;
        CounterE = CounterT;
        CounterH = countA + CounterQ;
        valueA = valueA * valueB;
        valueB = valueA - valueB;
        textI = string.Format(textA, textH);
        if (flagD || flagC) {
            flagC = !flagC;
        }
        factorC = factorG + factorE;
        if (flagB) {
            flagD = !flagC;
        }
        flagB = flagD && flagB;
    }

    public void Step24() {
        // These two lines read factorG before Scale and Magnitude are reassigned below.
        factorB = factorD - Scale;
        factorF = factorG * Scale;
        textB = string.Format(Description, textD);
        valueB = valueB - valueB;
        textF = Description;
        textH = Description;
        valueB = 83;
        valueB = 3809;
        valueC = 3996;
        CounterX = 93870;
        CounterK = 20832;
        CounterQ = 64335;
        // Scale and Magnitude share factorG, so its final value in this step is factorD.
        Scale = Magnitude;
        factorB = Magnitude;
        factorE = factorD;
        Magnitude = factorD;
        // countA and CounterR both take countB.
        countA = countB;
        CounterR = countB;
    }

    public void Step25() {
        // textG is overwritten on the next lines, but this Format still runs and can throw.
        textG = string.Format(textC, textD);
        textE = string.Format(textI, textD);
        valueC = valueC * valueA;
        textG = textA + textF;
        // Throws DivideByZeroException when CounterU is 0.
        CounterB = countE / CounterU;
        valueB = valueA + valueA;
        factorG = factorI + factorG;
        CounterR = 60795;
        CounterL = 12043;
        CounterT = 41120;
        if (flagA || flagC) {
            flagC = !flagC;
        }
        if (flagD && flagD) {
            flagD = !flagD;
        }
    }

    public void Step26() {
        textF = textH + textE;
        valueC = valueB;
        valueC = valueB;
        // Assigning Label replaces textH, which Step04, Step12 and Step24 also rewrite.
        Label = textA + Title;
        factorI = factorH + factorF;
        if (flagA && flagD) {
            flagB = !flagB;
        }
        factorE = factorF - Scale;
        textB = string.Format(textD, textH);
        textB = Description + textG;
        valueA = valueC;
        valueA = valueC;
        textI = textG;
        textA = textG;
    }

    public void Step27() {
        // flagB becomes flagB && flagC; flagC is then cleared if set and set again only when this
        // flagB is true, so it ends equal to flagB.
        flagB = flagB && flagC;
        if (flagC && flagD) {
            flagD = !flagD;
        }
        if (flagC || flagC) {
            flagC = !flagC;
        }
        flagD = flagD && flagD;
        valueC = valueA * valueA;
        factorF = 963f;
        Scale = 742f;
        factorF = 2849f;
        CounterU = countA - CounterA;
        // Scale was just set to 742, so factorA becomes 550564.
        factorA = Scale * Scale;
        flagA = flagD || flagB;
        if (flagB) {
            flagC = !flagC;
        }
    }

    public void Step28() {
        textB = Description;
        textD = Description;
        if (flagA) {
            flagA = !flagC;
        }
        factorF = Scale - factorG;
        if (flagC) {
            flagB = !flagD;
        }
        factorI = Magnitude - factorD;
        valueC = valueC * valueC;
        valueC = valueA - valueC;
        Magnitude = 9088f;
        factorG = 358f;
        factorI = 7296f;
        textA = string.Format(textB, Title);
        // textG is the format and textC fills {0}; the result becomes textH through Label.
        Label = string.Format(textG, textC);
    }

    public void Step29() {
        // Runs CounterK times, adding each new countD into CounterR.
        for (int i = 0; i < CounterK; i++) {
            countD++;
            CounterR += countD;
        }
        // Magnitude is factorG, so this adds factorH to factorG in place.
        factorG = Magnitude + factorH;
        textA = Label + textF;
        textD = textI + textF;
        CounterS = CounterV - CounterV;
        for (int j = 0; j < CounterS; j++) {
            CounterO++;
            CounterJ += CounterO;
        }
        if (flagB) {
            flagB = !flagB;
        }
        valueB = valueB - valueA;
        factorA = Magnitude;
        factorE = Magnitude;
        // factorA now holds factorG, so factorB is factorG / factorI.
        factorB = factorA / factorI;
    }

    public void Step30() {
        if (flagA || flagB) {
            flagB = !flagB;
        }
        countB = countD * CounterR;
        valueB = valueB - valueB;
        // Runs countE times, adding each new CounterL into CounterM.
        for (int i = 0; i < countE; i++) {
            CounterL++;
            CounterM += CounterL;
        }
        Title = string.Format(textB, textI);
        flagC = flagB || flagA;
        // CounterR is both incremented and summed into the countB product computed above.
        for (int j = 0; j < CounterW; j++) {
            CounterR++;
            countB += CounterR;
        }
        factorE = factorI + factorC;
        // Uses the CounterL value left by the countE loop above.
        CounterE = CounterL - countA;
        textC = textA;
        textE = textA;
    }
}
