/*
 * Holds a large set of numeric, text and flag values for game logic and changes them in place
 * through parameterless methods that return nothing. Each method reads some fields and overwrites
 * others, and many methods assign constants or results that later methods read, so outcomes depend
 * on the order in which callers invoke them. Several properties are aliases over shared fields, so
 * writing one also changes what the others report. Integer divisions are guarded to yield 0 on a
 * zero divisor, while floating-point divisions are not and can produce infinity or NaN instead of
 * throwing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

internal class GameCoreState
{
    private string textA = "";
    private string textB = "";
    public string LabelText = "";
    private float factorA;
    public int BaseCount;
    public float Scale;
    public bool IsActive;
    public double Total;
    public float Weight;
    private string textC = "";
    public bool IsEnabled;
    private double accumulator;
    private bool flagA;
    /// <summary>
    /// Unlike the other text fields this starts as null; string concatenation and string.Format
    /// arguments treat null as an empty string.
    /// </summary>
    private string textD;
    public double Rate;
    private bool flagB;
    public string Title = "";
    private bool flagC;
    private bool flagD;
    public double Average;
    private string textE = "";
    private int counter;
    private string textF = "";
    private string textG = "";
    public double Offset;
    private bool flagE;
    private float factorB;
    public string Caption = "";
    private string textH = "";
    public double Amount;

    public int StepCount { get; set; }
    public int Sum { get; set; }
    public int Quotient { get; set; }
    public int Running { get; set; }
    public int Ticks { get; set; }
    public int Level { get; set; }
    public int Ratio { get; set; }
    public int Iterations { get; set; }
    public int Score { get; set; }
    public int Limit { get; set; }
    public int Remainder { get; set; }
    public int Index { get; set; }
    public int Cursor { get; set; }
    public int Seed { get; set; }
    public int Step { get; set; }
    public int Origin { get; set; }
    public int Bonus { get; set; }
    /// <summary>
    /// IsReady reads and writes flagE directly, so methods that change flagE also change IsReady.
    /// </summary>
    public bool IsReady { get { return flagE; } set { flagE = value; } }
    public int Target { get; set; }
    public int Product { get; set; }
    public int Position { get; set; }
    /// <summary>
    /// IsVisible and IsSelected both read and write IsActive, so all three always report the same
    /// value.
    /// </summary>
    public bool IsVisible { get { return IsActive; } set { IsActive = value; } }
    public int Capacity { get; set; }
    public int Divisor { get; set; }
    public int Delta { get; set; }
    public bool IsSelected { get { return IsActive; } set { IsActive = value; } }
    public int Multiplier { get; set; }
    public int Result { get; set; }
    public int Maximum { get; set; }
    /// <summary>
    /// Label is another name for LabelText; assigning either replaces the same string.
    /// </summary>
    public string Label { get { return LabelText; } set { LabelText = value; } }

    public void Initialize()
    {
        accumulator = Amount;
        accumulator = Amount;
        // textH is used as a format string with a single argument, so any placeholder other than
        // {0} in it throws FormatException.
        textG = string.Format(textH, textF);
        Running = Seed;
        Origin = Seed;
        counter = Ratio + Seed;
        Score = 55420;
        Ticks = 39933;
        Bonus = 21116;
        // Yields 1 for any nonzero counter (for example, 7 / 7 = 1) and 0 when counter is 0.
        Remainder = counter != 0 ? counter / counter : 0;
        textF = textA + textG;
        // Integer division truncates: Level 7 and Maximum 2 give Target 3.
        Target = Maximum != 0 ? Level / Maximum : 0;
        IsVisible = flagD && flagD;
        Total = Amount - Offset;
    }

    public void Prepare()
    {
        Result = Position + Origin;
        Target = Iterations + Bonus;
        Average = Rate;
        Total = Rate;
        textC = textE;
        textD = textE;
        factorA = Scale;
        factorA = Scale;
        textH = Title + textE;
        textF = Title + textG;
        factorB = 7627f;
        Weight = 9916f;
        Weight = 5747f;
        textF = string.Format(LabelText, Title);
        // factorA was just set to Scale, so for finite Scale this leaves 0; an infinite or NaN
        // Scale gives NaN.
        factorA = factorA - Scale;
    }

    public void Reset()
    {
        Amount = Total;
        accumulator = Total;
        Quotient = Position != 0 ? Level / Position : 0;
        flagD = flagC && IsActive;
        BaseCount = Capacity - StepCount;
        textH = textH;
        Caption = textH;
        Rate = 2153.0;
        Offset = 5245.0;
        Amount = 8323.0;
        // flagD was computed from IsActive at the start of this method, so flagE ends equal to
        // flagC && IsActive.
        flagE = flagD && IsActive;
        Scale = Weight * factorB;
        // The toggle fires only when flagA is true, so flagA always leaves this check false.
        if (flagA || flagA)
        {
            flagA = !flagA;
        }
        // These constants fix the final values: Rate ends at 8738, Amount at 6465 and Average at
        // 4851.
        Average = 4851.0;
        Rate = 8738.0;
        Amount = 6465.0;
    }

    public void Accumulate()
    {
        // Each pass raises Step by one and adds it to Running: Step 0 and Iterations 3 give Step
        // 1, 2, 3 and add 6 to Running; in the default unchecked context large totals wrap.
        for (int a = 0; a < Iterations; a++)
        {
            Step++;
            Running += Step;
        }
        // Double division does not throw; a zero Total gives infinity or NaN.
        Total = accumulator / Total;
        // Iterations grows by the running Cursor value, so it can end far larger than before this
        // loop.
        for (int b = 0; b < Divisor; b++)
        {
            Cursor++;
            Iterations += Cursor;
        }
        Offset = Amount + Offset;
        Remainder = Level - Quotient;
        Offset = Average;
        accumulator = Average;
        factorB = Weight / factorB;
        // Gives 1 for finite nonzero Scale and NaN when Scale is 0 or infinite.
        factorB = Scale / Scale;
        if (flagA && flagB)
        {
            IsReady = !IsReady;
        }
        // Evaluates to 0 for any finite Offset.
        Amount = Offset - Offset;
    }

    public void Refresh()
    {
        Seed = Divisor != 0 ? Capacity / Divisor : 0;
        textD = textF + Title;
        Position = Delta + Remainder;
        textA = LabelText + textD;
        Score = 400;
        Score = 55860;
        // Seed and Score end at these constants whatever the guarded division above produced.
        Seed = 91883;
        // IsReady is flagE, so when flagB is set this flips IsReady from true to false.
        if (flagB && IsReady)
        {
            flagE = !flagE;
        }
        Weight = factorB - factorB;
        if (IsVisible || flagA)
        {
            flagA = !flagA;
        }
        // Reads IsReady after the possible flip above, so that flip can skip this step.
        if (IsReady)
        {
            flagA = !IsActive;
        }
        textB = textD + textF;
    }

    public void Adjust()
    {
        textE = textA + textE;
        if (IsActive && flagC)
        {
            flagA = !flagA;
        }
        Total = accumulator - Total;
        // Average is recomputed two lines later, so it ends as Rate / Amount.
        Average = Amount / Rate;
        Capacity = Origin - Quotient;
        Average = Rate / Amount;
        // The toggle changes IsActive, and the next line reads IsSelected, which is IsActive,
        // after it.
        if (flagC && IsReady)
        {
            IsActive = !IsActive;
        }
        IsSelected = flagA || IsSelected;
        Quotient = 71;
        Ticks = 61142;
        Divisor = 14130;
        // 1 for finite nonzero factorA, NaN otherwise.
        factorB = factorA / factorA;
    }

    public void Recalculate()
    {
        // The successive assignments to Total leave it equal to accumulator at the end of this
        // method.
        Total = 2131.0;
        Amount = 4029.0;
        Average = 3928.0;
        Total = accumulator / Offset;
        Amount = 7127.0;
        Total = 9344.0;
        Total = 7693.0;
        if (flagE || flagB)
        {
            flagB = !flagB;
        }
        Delta = BaseCount - Step;
        Average = Amount;
        Offset = Amount;
        Total = accumulator + accumulator;
        accumulator = accumulator;
        Total = accumulator;
        // Both operands are IsActive, so the toggle runs only when it is true and IsActive always
        // ends false.
        if (IsSelected || IsActive)
        {
            IsActive = !IsActive;
        }
        textB = string.Format(textG, Title);
    }

    public void Normalize()
    {
        if (flagB || flagC)
        {
            flagC = !flagC;
        }
        Weight = factorA;
        factorA = factorA;
        factorB = factorB - factorA;
        // Weight now holds the previous factorA, so this divides Scale by that value.
        factorA = Scale / Weight;
        Remainder = 44455;
        Delta = 35898;
        Maximum = 98749;
        Amount = accumulator + Average;
        // Integer result: Seed 91883 and Score 55860 give Ratio 1.
        Ratio = Score != 0 ? Seed / Score : 0;
        textB = string.Format(Caption, textA);
        Average = Average - Offset;
        textF = string.Format(textC, textH);
    }

    public void Shuffle()
    {
        factorA = factorA * factorA;
        IsVisible = IsEnabled && flagC;
        // Leaves 0 for a finite square, NaN when the square overflowed to infinity.
        factorA = factorA - factorA;
        textH = textE;
        Title = textE;
        Amount = Total / accumulator;
        textE = LabelText + textA;
        // With Ticks 39933 and Score 55420 integer division gives 0.
        Index = Score != 0 ? Ticks / Score : 0;
        factorB = factorB - factorB;
        Average = 1277.0;
        Amount = 457.0;
        accumulator = 7509.0;
        textA = textE;
        textB = textE;
    }

    public void Configure()
    {
        // factorA ends at 48; Scale ends at 0 after the subtraction at the end.
        factorA = 5128f;
        factorA = 48f;
        Scale = 4144f;
        Sum = Maximum - Position;
        if (flagB)
        {
            // IsVisible and IsSelected are both IsActive, so this flips IsActive whenever flagB is
            // set.
            IsVisible = !IsSelected;
        }
        if (flagC)
        {
            // Reads IsVisible after the possible flip above.
            flagD = !IsVisible;
        }
        textG = textG + textF;
        Remainder = StepCount != 0 ? Maximum / StepCount : 0;
        factorB = Weight * Weight;
        textC = LabelText + textD;
        Target = BaseCount;
        Level = BaseCount;
        Scale = Scale - Scale;
    }

    public void Apply()
    {
        LabelText = textB;
        textE = textB;
        // 1 for finite nonzero Average, NaN otherwise.
        Rate = Average / Average;
        factorB = factorA / Scale;
        Title = textH + textC;
        Result = Multiplier * BaseCount;
        textC = Caption;
        // Writing Label replaces the LabelText assigned at the top of this method with Caption.
        Label = Caption;
        if (flagD)
        {
            flagB = !flagC;
        }
        Weight = Weight + Weight;
        Scale = Weight * factorA;
        // textB acts as the format string here, with Title as its {0}.
        Caption = string.Format(textB, Title);
    }

    public void Restore()
    {
        textA = textA;
        Title = textA;
        textC = LabelText + Title;
        Seed = Running != 0 ? Result / Running : 0;
        Title = textH + textA;
        // As both operands are IsActive, this always leaves IsActive false.
        if (IsVisible || IsActive)
        {
            IsActive = !IsActive;
        }
        textG = Label;
        Label = Label;
        Scale = 9049f;
        factorA = 1231f;
        Weight = 2697f;
        Total = Offset - Total;
        Level = 10105;
        Delta = 11542;
        Cursor = 30301;
        Amount = 3028.0;
        Amount = 4376.0;
        Rate = 6680.0;
    }

    public void Merge()
    {
        accumulator = Offset;
        // Average equals Offset here, so the later Offset / Average yields 1 for finite nonzero
        // Offset and NaN for 0.
        Average = Offset;
        textB = textF;
        textC = textF;
        textH = string.Format(textG, Label);
        textB = textA;
        textF = textA;
        if (IsVisible)
        {
            flagA = !IsEnabled;
        }
        Caption = textG + textF;
        factorA = Scale / Weight;
        accumulator = Offset / Average;
        BaseCount = 68857;
        Level = 66538;
        Index = 87882;
        // Runs only while flagE is true and then sets it to !flagA.
        if (flagE)
        {
            flagE = !flagA;
        }
    }

    public void Combine()
    {
        textC = textA + LabelText;
        factorB = factorB;
        // factorA copies factorB, so Scale becomes twice factorB before the fixed constants below
        // replace factorA and factorB.
        factorA = factorB;
        Scale = factorA + factorB;
        Scale = Scale;
        factorA = Scale;
        IsSelected = IsEnabled && flagA;
        textE = textB + Caption;
        Target = 97248;
        StepCount = 12449;
        Running = 20762;
        if (flagD && IsActive)
        {
            IsActive = !IsActive;
        }
        factorA = 5926f;
        factorA = 492f;
        factorB = 2597f;
        Product = Remainder * Origin;
    }

    public void Sync()
    {
        Average = Total;
        Offset = Total;
        textG = textG;
        textF = textG;
        Remainder = Ratio != 0 ? Level / Ratio : 0;
        // IsActive is assigned again two lines later, so it ends as flagA || IsEnabled.
        IsActive = IsReady || flagD;
        // textA is both the format string and, through textB, possibly part of its argument;
        // placeholders other than {0} throw FormatException.
        textA = string.Format(textA, textB);
        IsActive = flagA || IsEnabled;
        Average = 2410.0;
        Amount = 7465.0;
        Average = 314.0;
        textE = string.Format(textC, textE);
        if (flagB)
        {
            IsSelected = !flagD;
        }
        if (flagD)
        {
            IsEnabled = !flagE;
        }
    }

    public void Populate()
    {
        Average = 3503.0;
        Offset = 8008.0;
        Amount = 8919.0;
        Iterations = 5274;
        Multiplier = 1252;
        Running = 84949;
        // Both operands are IsActive, so flagC takes IsActive's current value.
        flagC = IsVisible && IsSelected;
        if (IsVisible || flagA)
        {
            flagA = !flagA;
        }
        Score = BaseCount * Level;
        if (IsEnabled)
        {
            IsActive = !flagB;
        }
        Total = 7922.0;
        Total = 2877.0;
        accumulator = 807.0;
        factorA = factorB - factorA;
        Remainder = Maximum;
        Seed = Maximum;
        // flagC reflects IsActive before the IsEnabled branch, which may have changed IsActive
        // since.
        if (IsSelected && flagC)
        {
            IsActive = !IsActive;
        }
    }

    public void Balance()
    {
        if (flagD || IsActive)
        {
            IsActive = !IsActive;
        }
        Total = Amount + Total;
        Delta = Index - Running;
        Scale = factorA / Weight;
        LabelText = string.Format(Caption, textA);
        factorA = factorA;
        Weight = factorA;
        Rate = Amount + Offset;
        textE = string.Format(textH, textF);
        // 0 for finite Rate; factorA and factorB end at the constants below.
        Amount = Rate - Rate;
        factorB = 161f;
        factorA = 6659f;
        factorB = 6731f;
    }

    public void Advance()
    {
        // Label is LabelText, so the same string serves as both format and argument.
        textG = string.Format(LabelText, Label);
        if (IsReady && flagB)
        {
            IsSelected = !IsSelected;
        }
        if (IsReady)
        {
            IsVisible = !flagB;
        }
        Average = accumulator + Amount;
        if (flagA && flagD)
        {
            IsActive = !IsActive;
        }
        Scale = 5584f;
        factorB = 3671f;
        factorB = 9138f;
        // Same pattern as the other counting loops: Index rises by one per pass and Position gains
        // each new Index.
        for (int a = 0; a < Limit; a++)
        {
            Index++;
            Position += Index;
        }
        Product = Quotient + StepCount;
        factorA = factorB + Weight;
        counter = Remainder + Level;
    }

    public void Distribute()
    {
        textB = textF + LabelText;
        textD = Caption + textD;
        Average = Average + Rate;
        factorA = Scale / Weight;
        Multiplier = Position + Delta;
        // Both integer divisions return 0 when their divisor is 0.
        Target = StepCount != 0 ? Step / StepCount : 0;
        Cursor = Divisor != 0 ? Product / Divisor : 0;
        if (flagD && flagE)
        {
            flagA = !flagA;
        }
        // A zero factorB makes Scale infinite or NaN rather than throwing.
        Scale = Scale / factorB;
        LabelText = string.Format(textB, textE);
    }

    public void Swap()
    {
        Ratio = StepCount - Capacity;
        Total = Total / Rate;
        if (IsActive)
        {
            flagD = !flagB;
        }
        LabelText = string.Format(Caption, textE);
        flagD = IsActive || flagD;
        // LabelText ends as textG; the formatted value above is replaced.
        LabelText = textG;
        textG = textG;
        textG = textC;
        textF = textC;
        Weight = factorA;
        Scale = factorA;
        // 1 for finite nonzero factorA, NaN otherwise.
        factorB = Weight / Weight;
        Caption = string.Format(Title, textD);
    }

    public void Collect()
    {
        Sum = BaseCount + Step;
        Total = Amount;
        Amount = Amount;
        textC = LabelText;
        textA = LabelText;
        factorB = Weight - factorA;
        StepCount = Maximum - Target;
        textG = LabelText + textH;
        Delta = 76545;
        Limit = 98554;
        Running = 51111;
        // factorA and factorB both end equal to Weight.
        factorB = Weight;
        factorA = Weight;
        Rate = Average / Offset;
        factorB = Weight;
        factorB = Weight;
    }

    public void Resize()
    {
        Level = counter != 0 ? Cursor / counter : 0;
        factorA = Scale * Scale;
        Title = Label + textF;
        Score = Limit * Index;
        // Score and Level end at these constants.
        Score = 33860;
        Level = 3077;
        Cursor = 40894;
        Sum = Capacity * counter;
        Rate = Amount + Average;
        textC = textE + textC;
        textH = textE;
        Caption = textE;
        Total = Amount + Rate;
    }

    public void Aggregate()
    {
        accumulator = Amount - Total;
        textF = string.Format(textC, LabelText);
        factorA = Scale - factorB;
        Sum = Divisor;
        Running = Divisor;
        textA = textG + Title;
        // Sum starts at Divisor and gains each new Ticks: Divisor 10, Ticks 0 and Cursor 3 give
        // Sum 16.
        for (int a = 0; a < Cursor; a++)
        {
            Ticks++;
            Sum += Ticks;
        }
        Average = Average;
        Average = Average;
        counter = Position;
        Index = Position;
        Rate = Rate + Rate;
        factorB = Scale * Weight;
    }

    public void Compose()
    {
        textE = Label;
        LabelText = Label;
        textE = string.Format(textA, textH);
        Weight = 6152f;
        factorB = 8949f;
        factorB = 2761f;
        factorB = Weight * Scale;
        Amount = 9552.0;
        Offset = 6252.0;
        Offset = 9201.0;
        Label = string.Format(textC, textG);
        LabelText = textC;
        textB = textC;
        // textB equals textC here, so LabelText ends as textC formatted with textG.
        LabelText = string.Format(textB, textG);
        Scale = factorA * factorA;
        Ticks = Level * Score;
    }

    public void Blend()
    {
        Amount = Rate * Total;
        textE = string.Format(Title, textC);
        Weight = factorA;
        Weight = factorA;
        textE = textF + textG;
        if (IsVisible)
        {
            IsReady = !flagE;
        }
        flagC = flagD || IsEnabled;
        Caption = Caption;
        Caption = Caption;
        // Leaves 0 for finite Scale.
        Scale = Scale - Scale;
        Total = Average + Total;
        Cursor = Index + Score;
    }

    public void Toggle()
    {
        accumulator = Total * Amount;
        if (flagD || IsVisible)
        {
            IsVisible = !IsVisible;
        }
        Rate = accumulator + accumulator;
        factorA = 4701f;
        factorB = 5458f;
        Scale = 4423f;
        textA = string.Format(textG, textE);
        textC = string.Format(Title, textC);
        Running = Cursor != 0 ? Capacity / Cursor : 0;
        flagC = flagA && IsActive;
        // Both operands are flagD, so flagB flips whenever flagD is set.
        if (flagD && flagD)
        {
            flagB = !flagB;
        }
        textA = textH;
        textE = textH;
    }

    public void Evaluate()
    {
        Weight = factorB + Weight;
        IsEnabled = flagC || IsEnabled;
        textC = Label + textD;
        flagD = IsVisible || IsSelected;
        StepCount = Multiplier + Index;
        if (IsEnabled && flagE)
        {
            flagB = !flagB;
        }
        Step = Delta != 0 ? BaseCount / Delta : 0;
        IsSelected = flagB || IsEnabled;
        // flagB is replaced here, so the earlier toggle only influences IsSelected.
        flagB = flagC && flagD;
        Total = accumulator / Total;
    }

    public void Compute()
    {
        Offset = 5271.0;
        Offset = 1114.0;
        Rate = 1979.0;
        Amount = Total + Average;
        LabelText = Title + textF;
        Ratio = Running * Product;
        factorB = Weight - Scale;
        IsSelected = flagC && IsEnabled;
        Average = Amount * Amount;
        // Double division; a zero accumulator gives infinity or NaN.
        accumulator = Average / accumulator;
        textF = Title;
        Title = Title;
        LabelText = string.Format(textC, textE);
    }

    public void Iterate()
    {
        textC = Caption + Title;
        Running = Origin * counter;
        flagA = flagC || flagC;
        textE = Title;
        textA = Title;
        flagA = IsReady && IsVisible;
        // Runs Ticks times, so a large Ticks such as 61142 means that many passes, with Score
        // growing by each Iterations value and possibly wrapping.
        for (int a = 0; a < Ticks; a++)
        {
            Iterations++;
            Score += Iterations;
        }
        for (int b = 0; b < Product; b++)
        {
            Position++;
            Level += Position;
        }
        Total = Amount + accumulator;
        IsVisible = IsEnabled && IsActive;
        // Sets flagE through IsReady to IsEnabled.
        IsReady = IsEnabled || IsEnabled;
    }

    public void Finish()
    {
        IsSelected = IsVisible || flagB;
        Scale = factorA;
        Weight = factorA;
        // counter grows once per pass up to Target; counter is also a guarded divisor in
        // Initialize and Resize.
        for (int a = 0; a < Target; a++)
        {
            counter++;
            Remainder += counter;
        }
        Divisor = 33371;
        Result = 31128;
        Seed = 50989;
        Amount = Offset * accumulator;
        textA = textH;
        textE = textH;
        accumulator = Rate + Amount;
        flagC = IsVisible && flagE;
        // A zero factorB gives infinity or NaN, which then carries into factorB on the next line.
        factorA = factorA / factorB;
        factorB = factorA * Weight;
    }
}
