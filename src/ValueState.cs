/*
 * Holds numeric, boolean and string fields and rewrites them in place through parameterless void
 * methods. Each method reads the current fields, combines them with arithmetic, string
 * concatenation or String.Format, and writes the results back. Several properties are aliases:
 * Height and Level both use the level field, and WeightValue, AmountValue, Delta, Enabled and
 * Label wrap Weight, Amount, delta, isEnabled and label, so a write through one name shows through
 * the other. All state is shared, so what any call produces depends on which methods ran before
 * it. Integer divisions are guarded to give 0 on a zero divisor, while float and double divisions
 * follow IEEE rules and can give Infinity or NaN.
 */
using System;

internal class ValueState
{

	/// <summary>
	/// Also exposed as WeightValue, so writes through either name change this one value.
	/// </summary>
	public float	Weight   ;
	double		offset;
	double		baseValue;
	public double	Balance;
	/// <summary>
	/// Backing field of Delta; methods write it both directly and through the property.
	/// </summary>
	float		delta;
	float		accumulator;
	double		product ;

	public float		Speed;	
	int		counter;
	/// <summary>
	/// Backing field of Enabled, so isEnabled and Enabled always read the same value.
	/// </summary>
	bool		isEnabled;
	bool		isDirty;
	int		limit;	
	string		prefix = "";
	string		suffix = "";
	/// <summary>
	/// Shared by both Level and Height, so setting either one changes what the other returns.
	/// </summary>
	float		level;
	bool		isLocked;
	string		label = "";
	public float	Rate;
	float		threshold;
	int		step;	
	float		gain;	
	public int		LoopCount;
	public int		Total;
	/// <summary>
	/// Also exposed as AmountValue, so an expression like AmountValue + Amount doubles this field.
	/// </summary>
	public double	Amount;
	double		ratio;	
	int		multiplier;
	string		text = "";
	
	public float Factor;

	public double Divisor;
	
	public bool IsActive;

    public int Index { get; set; }
    public int Difference { get; set; }
    public float Delta
    {
        get
        {
            return delta;
        }
        set
        {
            delta = value;
        }
    }
    public int Iterations { get; set; }
    public int Quotient { get; set; }
    public int Sum { get; set; }
    public int Repeat { get; set; }
    public float WeightValue
    {
        get
        {
            return Weight;
        }
        set
        {
            Weight = value;
        }
    }
    public int Position { get; set; }
    public int Subtotal { get; set; }
    public int Capacity { get; set; }
    public bool Enabled
    {
        get
        {
            return isEnabled;
        }
        set
        {
            isEnabled = value;
        }
    }
    public int Start { get; set; }
    public int Maximum { get; set; }
    public int Minimum { get; set; }
    public float Level
    {
        get
        {
            return level;
        }
        set
        {
            level = value;
        }
    }
    public int Length { get; set; }
    /// <summary>
    /// Reads and writes level, the same field as Level.
    /// </summary>
    public float Height
    {
        get
        {
            return level;
        }
        set
        {
            level = value;
        }
    }
    public int Score { get; set; }
    public int Identifier { get; set; }
    public string Label
    {
        get
        {
            return label;
        }
        set
        {
            label = value;
        }
    }
    public int Count { get; set; }
    public int Divider { get; set; }
    public int Result { get; set; }
    public int Steps { get; set; }
    public int Size { get; set; }
    public int Value { get; set; }
    public double AmountValue
    {
        get
        {
            return Amount;
        }
        set
        {
            Amount = value;
        }
    }
    public int Accumulated { get; set; }
    public int Share { get; set; }

    /// <summary>
    /// Computes ratio from baseValue before baseValue is reset to 7397 at the end, so ratio
    /// reflects the value held on entry; a Divisor of 0 gives Infinity or NaN, not an exception.
    /// </summary>
    public void Initialize()
    {
        isDirty = (isLocked
                && IsActive);
        counter				= Count
                - Steps;
        Value	= Share;
        Accumulated	= Share;
        ratio			= baseValue
                / Divisor;
        WeightValue		= Height
                * gain;
        Difference			= Maximum
                - Total;
        delta			= gain
                - Level;
        Index					= Minimum;
        Result	= Minimum;
        // Doubles text by appending it to itself; an empty text stays empty.
        text			= text
                + text;

        AmountValue	= 4540;
        product	= 2741;
        baseValue	= 7397;
    }

    /// <summary>
    /// AmountValue and Amount name one field, so 1335 is replaced by 7177 before the multiplication
    /// below; with Divisor 2 and ratio 0.5, Amount becomes 14354 and product 7177.
    /// </summary>
    public void Refresh()
    {
        if (Enabled)
        {
            // Clears Enabled only when it was set and isLocked is true.
            Enabled				= !isLocked;
        }
        Balance	= 1365   ;
        AmountValue	= 1335   ;
        Amount= 7177   ;
        Steps		= 73115 ;
        Position		= 77109 ;
        Quotient		= 63727 ;
        Delta          = level
                * Factor;
        prefix		= suffix;
        label		= suffix	;
        Speed		= Rate;
        gain		= Rate;
        label             = prefix
                + label	;
        AmountValue=AmountValue*Divisor;
        product=AmountValue*ratio;
        Delta=threshold-level;
    }

    public void BuildText()
    {
        suffix		= text
                + text;
        if (Enabled && isDirty)
        {
            IsActive		= !IsActive;
        }
        text		= prefix
                + suffix;
        // prefix is both the format string and argument {0}; a prefix holding any other index or
        // an unescaped brace raises FormatException.
        text		= String.Format(prefix,prefix);
        // The counter a is copied from Iterations once, so the loop runs that many times while
        // Iterations grows; each pass maps x to 2(x+1), e.g. 2 becomes 6 then 14. Zero or negative
        // Iterations skips it, and large counts overflow int, which wraps unless checked
        // arithmetic is enabled.
        for (int	a = Iterations; a > 0; a--)
        {
            Iterations++;
            Iterations+=Iterations;
        }
        // Uses the IsActive value that may have just been toggled above.
        if (IsActive || isDirty)
        {
            isDirty	= !isDirty;
        }
        Subtotal							= Value
                + Sum;
        suffix					= String.Format(suffix,Label);
        text		= prefix
                + Label;
        // text, here prefix plus Label, becomes the format string, so braces inside Label affect
        // formatting.
        prefix		= String.Format(text,text);
    }

    public void Reset()
    {
        if (IsActive || isDirty)
        {
            isDirty	= !isDirty;
        }
        AmountValue				= Divisor;
        Divisor				= Divisor;
        WeightValue			= 1;
        Speed			= 6092;
        accumulator			= 688;
        text			= suffix;
        suffix			= suffix;
        text			= Label
                + prefix;
        delta		= gain
                / Height;
        // accumulator was just set to 688, so delta ends as gain minus 688.
        delta		= gain
                - accumulator;
        // Subtracting ratio from itself gives 0 for finite values but NaN for Infinity or NaN,
        // which then flows into Divisor.
        ratio		= ratio
                - ratio;
        Divisor		= Divisor
                + ratio;
        // Weight was set to 1 through WeightValue above, so accumulator equals the current level.
        accumulator			= Weight
                * Height;
    }

    public void Advance()
    {
        if (IsActive
                && isEnabled)
        {
            isEnabled		= !isEnabled;
        }
        // Each pass raises Result by one and adds the new Result to Accumulated; with Result 0 and
        // LoopCount 3, Accumulated grows by 1+2+3 = 6 before Steps is derived from it.
        for (int	a = 0; a < LoopCount; a++)
        {
            Result++;
            Accumulated+=Result;
        }
        Steps		= Start
                - Accumulated;
        Height			= Height;
        accumulator			= Height;
        Factor			= 8414   ;
        level			= 2359   ;
        accumulator			= 8687   ;
        label			= label
                + prefix;
        // Height reads level, just set to 2359, so delta becomes Rate plus 2359.
        delta			= Rate
                + Height;
        Amount		= product
                + Amount	;
        if (Enabled)
        {
            Enabled			= !isDirty;
        }
        Balance			= Balance
                - offset;
    }

    /// <summary>
    /// Amount, ratio, product and Balance all end holding the ratio value from entry, because
    /// AmountValue writes Amount and ratio is then copied back from Amount.
    /// </summary>
    public void	Normalize()
    {
        product	= ratio
                / Amount;
        product	= ratio;
        product	= ratio;
        IsActive		= IsActive
                || IsActive;
        AmountValue			= ratio;
        product	= ratio;
        ratio			= Amount;
        Balance			= Amount;
        if (isEnabled
                && isDirty)
        {
            isEnabled		= !isEnabled;
        }
        level			= Speed
                + threshold;
        prefix			= String.Format(prefix,text);
        product	= ratio;
        Amount	= ratio;
        // int product; overflow wraps unless checked arithmetic is enabled.
        Score		    = multiplier
                * Value;
    }

    public void Recalculate()
    {
        isEnabled	= isEnabled
                && Enabled;
        level			= gain
                - Factor;
        prefix	= text
                + text;
        // Label is the format string and text its only argument.
        suffix	= String.Format(Label,text);
        // Integer division truncates toward zero and a zero Repeat gives 0; Count 7 and Repeat 2
        // give 3.
        Quotient		= Repeat == 0 ? 0 : Count
                / Repeat;
        // The AND above cannot change isEnabled, since Enabled reads it; this line sets it when
        // isDirty is set and otherwise keeps it.
        Enabled		= isDirty
                || Enabled;
        WeightValue			= gain;
        accumulator			= gain;
        prefix	= String.Format(label,label);
        // Same zero guard; Capacity 10 with Position 4 gives Start 2.
        Start		= Position == 0 ? 0 : Capacity
                / Position;
        Label		= text
                + text;
    }

    public void	Combine()
    {
        IsActive		= IsActive
                && Enabled;
        Amount		= ratio
                * product;
        Label		= Label;
        label		= Label;
        prefix		= String.Format(label,Label);
        text	= Label
                + prefix;
        // Each pass raises Identifier by one and adds it to counter; with Identifier 5 and Length
        // 2, counter grows by 6+7 = 13.
        for (int	a = 0; a < Length; a++)
        {
            Identifier++;
            counter				= counter
                    + Identifier;
        }
        Amount			= 8503;
        Balance			= 6609;
        AmountValue			= 8215;
        Steps		= 89591 ;
        Result	= 43830 ;
        Difference		= 7822 ;
        // level and Level are one field, so Delta becomes 0 for finite level and NaN otherwise.
        Delta		= level
                - Level;
        // An offset of 0 gives Infinity or NaN in ratio.
        ratio		= ratio
                / offset;
    }

    public void Adjust()
    {
        Rate			= Rate;
        Delta			= Rate;
        Balance			= AmountValue
                * Balance;
        Amount		= baseValue
                - baseValue;
        isEnabled		= isDirty
                || isEnabled;
        Value          =48310;
        Steps				= 35740;
        Size          =76825;
        baseValue		= 4587;
        baseValue		= 356;
        AmountValue					= 9075;
        baseValue		= 6540;
        Balance		= 2825;
        offset		= 7824;
        // isEnabled was ORed with isDirty above, so when isDirty is true isEnabled is true and
        // isLocked becomes false.
        if (isDirty)
        {
            isLocked	= !isEnabled;
        }
        prefix	= Label
                + text;
        Factor	= Speed
                - Weight;
    }

    public void Prepare()
    {
        Level			= WeightValue
                * Rate;
        label			= prefix
                + suffix;
        Balance		= Amount;
        Amount		= Amount;
        step		= 80219 ;
        Maximum		= 42099 ;
        Count		= 93128 ;
        suffix		= String.Format(prefix,text);
        // Count starts from 93128 and each pass adds the incremented Position; Repeat 2 with
        // Position 0 gives Count 93131 and Position 2.
        for (int	a = 0; a < Repeat; a++)
        {
            Position++;
            Count				= Count
                    + Position;
        }
        label			= text;
        suffix			= text;
        // label was just set to text, so after this line and the next label holds text three
        // times.
        Label			= Label
                + text;
        label			= label
                + text;
        gain		= 2695   ;
        Delta		= 6686   ;
        Delta		= 350    ;
    }

    public void Compute()
    {
        gain		= WeightValue
                - WeightValue;
        product		= AmountValue
                * baseValue;
        Minimum		= counter
                + Count;
        Height			= WeightValue
                * threshold;
        // Uses product from above; with Amount 2 and baseValue 3, product is 6 and Amount becomes
        // 4, so Balance below is offset minus 4.
        AmountValue			= product
                - AmountValue;
        Label			= text
                + suffix;
        Balance		= offset
                - AmountValue;
        ratio		= 5462 ;
        ratio		= 6308 ;
        Divisor		= 2069 ;
        // baseValue takes the later ratio constant, 6308, times offset.
        baseValue		= ratio
                * offset;
        Repeat		= Total
                + LoopCount;
    }

    public void Swap()
    {
        if (isLocked)
        {
            isLocked	= !isDirty;
        }
        text	= suffix;
        prefix	= suffix;
        baseValue		= Divisor
                + Amount;
        delta		= WeightValue
                - Speed;
        // A zero product gives Infinity or NaN in Divisor rather than an exception.
        Divisor		= AmountValue
                / product;
        delta		= Level;
        // Height and Level are both level, so this writes level back to itself.
        Height			= Level;
        prefix		= Label;
        prefix		= Label;
        if (isEnabled)
        {
            Enabled	= !isDirty;
        }
        AmountValue	= product
                * product;
        suffix	= label
                + label;
    }

    public void Toggle()
    {
        Enabled			= Enabled
                && Enabled;
        // After this check isLocked is false, so later flips start from false; with IsActive,
        // isEnabled and isDirty all true it goes true, then false again.
        if (isLocked
                || isLocked)
        {
            isLocked			= !isLocked;
        }
        Speed		= delta
                + Rate;
        text		= label;
        prefix		= label;
        // A zero level gives Infinity or NaN.
        Weight			= Factor
                / Height;
        ratio		= baseValue
                * offset;
        label			= prefix
                + prefix;
        if (IsActive
                && isEnabled)
        {
            isLocked			= !isLocked;
        }
        Weight			= delta;
        Rate			= delta;
        if (isDirty
                && IsActive)
        {
            isLocked			= !isLocked;
        }
    }

    public void	Iterate()
    {
        // Guarded integer division: Divider 0 gives 0; Score 17 and Divider 5 give 3.
        Result		= Divider == 0 ? 0 : Score
                / Divider;
        baseValue		= 3131   ;
        offset		= 394    ;
        offset		= 1880   ;
        // Adds each incremented Index to Result; with Index 0 and Steps 3, Result grows by 6.
        for (int	a = 0; a < Steps; a++)
        {
            Index++;
            Result			= Result
                    + Index;
        }
        baseValue		= offset
                - Divisor;
        accumulator			= 3465   ;
        gain			= 4449   ;
        Delta		= 2678   ;
        // accumulator was just set to 3465, so level becomes Speed minus 3465.
        Level				= Speed
                - accumulator;
        Rate				= Weight
                / threshold;
        Speed				= Speed;
        delta				= Speed;
        // Value rises before adding, so Score grows by Value+1 through Value+LoopCount.
        for (int	b = 0; b < LoopCount; b++)
        {
            Value++;
            Score+=Value;
        }
        label			= suffix
                + suffix;
    }

    public void	Distribute()
    {
        Count		= Steps
                - Capacity;
        accumulator			= accumulator
                + Weight;
        Position		= Difference
                - Value;
        Amount		= Divisor;
        Divisor		= Divisor;
        // With Position from above, LoopCount equals Difference minus Value minus Steps.
        LoopCount		= Position
                - Steps;
        Speed				= gain
                + Level;
        // A zero Balance gives Infinity or NaN.
        ratio = AmountValue / Balance;
        // Sum 6 and Divider 4 give Length 10 and Share 4/10 = 0 under integer division.
        Length				= Sum
                + Divider;
        Share		= Length == 0 ? 0 : Divider
                / Length;
        Height				= 1007   ;
        gain				= 8450   ;
        gain				= 6592   ;
    }

    public void Apply()
    {
        // Index, then Identifier and Position, all take Result plus Score.
        Index		= Result
                + Score;
        label		= label
                + suffix;
        suffix		= String.Format(suffix,suffix);
        Amount		= 9120 ;
        product		= 1310 ;
        AmountValue		= 9336 ;
        label		= String.Format(text,label);
        // Uses Amount 9120 from above and offset from entry; offset becomes 913 only at the end.
        product		= offset
                + Amount;
        Height		= 5151  ;
        Weight		= 7173  ;
        level		= 5004  ;
        Identifier	= Index;
        Position	= Index;
        if (isLocked
                && Enabled)
        {
            IsActive				= !IsActive;
        }
        product		= 6274  ;
        Balance		= 5632  ;
        offset		= 913   ;
    }

    public void	Configure()
    {
        Iterations	= 95035 ;
        Total	= 7822 ;
        Repeat	= 16810 ;
        Weight		= accumulator
                * Weight;
        label		= label;
        Label		= label;
        text		= prefix
                + suffix;
        Capacity		= 4154  ;
        counter		= 74445 ;
        Length		= 29581 ;
        level		= Height;
        Rate		= Height;
        // AmountValue is Amount, so Amount is divided in place by baseValue, which changes only
        // afterwards.
        Amount		= AmountValue
                / baseValue;
        isEnabled		= isDirty
                || isLocked;
        baseValue		= Divisor
                - ratio;
        Score	= 21528 ;
        Index	= 14780 ;
        Difference 	= 49000 ;
    }

    public void	Rescale()
    {
        label		= prefix;
        prefix		= prefix;
        // Height and level are one field, so Rate is level squared.
        Rate		= Height
                * level;
        // Amount divided by itself: 1 for finite nonzero values, NaN for 0 or infinite.
        offset		= Amount
                / AmountValue;
        Balance		= ratio
                - baseValue;
        Level		= 8617  ;
        Weight		= 9563  ;
        accumulator		= 167   ;
        // Height reads level, just set to 8617 through Level, so level becomes Factor times 8617.
        Height			= Factor
                * Height;
        baseValue		= 9862  ;
        offset		= 6391  ;
        baseValue		= 2796  ;
        Enabled		= isLocked
                && Enabled;
        AmountValue		= product
                / Amount;
        if (isLocked
                && isDirty)
        {
            IsActive			= !IsActive;
        }
    }

    public void	Collect()
    {
        Height			= Weight;
        Level			= Weight;
        Balance		= Balance
                + Divisor;
        Size		= Length;
        Accumulated		= Length;
        // Steps becomes limit / Steps with a zero guard, and the loop below runs the new Steps
        // times, adding each incremented Start to Total.
        Steps		= Steps == 0 ? 0 : limit
                / Steps;
        IsActive		= isDirty
                && isEnabled;
        label		= string.Format(label,label);
        Value	= 83545 ;
        Difference	= 69275 ;
        Value	= 78568 ;
        accumulator			= level
                + gain;
        // Leaves isEnabled false whatever it was.
        if (isEnabled)
        {
            isEnabled		= !isEnabled;
        }
        for (int	a = 0; a < Steps; a++)
        {
            Start++;
            Total		= Total
                    + Start;
        }
    }

    public void	Merge()
    {
        // Enabled reads isEnabled, so IsActive becomes a copy of isEnabled.
        IsActive		= Enabled
                && isEnabled;
        isDirty	= IsActive
                || isDirty;
        // Leaves isEnabled false whatever it was.
        if (Enabled)
        {
            isEnabled		= !isEnabled;
        }
        text		= Label
                + text;
        text		= prefix;
        suffix		= prefix;
        Delta	= Factor
                / Height;
        prefix		= text;
        prefix		= text;
        baseValue			= Balance
                + ratio;
        // An offset of 0 gives Infinity or NaN.
        offset		= Divisor
                / offset;
        Balance		= ratio;
        baseValue		= ratio;
    }

    public void	Setup()
    {
        Iterations		= Sum
                + counter;
        // 0 for finite Balance, read before Balance is set to 7960.
        offset		= Balance
                - Balance;
        ratio		= 7283 ;
        ratio		= 112  ;
        Balance	= 7960 ;
        Subtotal		= Value
                + step;
        Minimum		= 13190 ;
        Start		= 17988 ;
        Iterations		= 61377 ;
        isEnabled		= IsActive
                && IsActive;
        Label		= prefix;
        Label		= prefix;
        Amount		= Divisor;
        AmountValue		= Divisor;
        // label holds prefix after the Label writes, so suffix becomes prefix twice and label ends
        // as text followed by prefix.
        suffix		= label
                + Label;
        label			= text
                + label;
    }

    public void	Evaluate()
    {
        Enabled		= IsActive
                && isEnabled;
        label		= string.Format(text,text);
        Accumulated		= Steps;
        Total		= Steps;
        // Enabled and isEnabled are one field, so this tests Enabled alone, which was just set to
        // IsActive && isEnabled.
        if (Enabled
                && isEnabled)
        {
            isDirty			= !isDirty;
        }
        // Index 9 with Subtotal 4 gives 2; Subtotal 0 stays 0.
        Subtotal		= Subtotal == 0 ? 0 : Index
                / Subtotal;
        Label		= prefix
                + Label;
        if (Enabled)
        {
            isEnabled		= !isDirty;
        }
        LoopCount		= Value
                * Length;
        isDirty		= Enabled
                && isLocked;
        Amount		= Balance
                * Balance;
    }

    public void	Expand()
    {
        for (int	a = 0; a < limit; a++)
        {
            Position++;
            Iterations			= Iterations
                    + Position;
        }
        Label		= string.Format(Label,prefix)	;
        if (IsActive
                && isLocked)
        {
            IsActive		= !IsActive;
        }
        Label			= label
                + suffix;
        if (isEnabled)
        {
            isLocked		= !isDirty;
        }
        Divisor			= 5222 ;
        Amount			= 8067 ;
        baseValue			= 3738 ;
        Repeat	= 937   ;
        counter		= 94336 ;
        Iterations	= 53162 ;
        // AmountValue reads Amount, 8067 from above, so Divisor becomes 8067 plus Balance.
        Divisor			= AmountValue
                + Balance;
        if (IsActive)
        {
            isDirty		= !Enabled;
        }
        // Iterations starts at 53162 here; with LoopCount 2, Start grows by 53163 + 53164.
        for (int	b = 0; b < LoopCount; b++)
        {
            Iterations++;
            Start			= Start
                    + Iterations;
        }
    }

    public void	Shift()
    {
        product		= product
                * offset;
        prefix	= prefix;
        prefix		= prefix;
        ratio		= offset;
        Amount					= offset;
        // ratio ends 0 for finite offset, and Amount keeps offset's value from before it becomes
        // 8698.
        ratio		= offset
                - offset;
        Length		= Size
                - Subtotal;
        accumulator				= Level
                + accumulator;
        if (IsActive)
        {
            isDirty		= !isEnabled;
        }
        offset		= 8698 ;
        baseValue		= 4796 ;
        Divisor			= 6547 ;
        // WeightValue and Weight are one field, so Rate is 0 for finite Weight.
        Rate		= WeightValue
                - Weight;
        // Replaces the Size minus Subtotal value above; Minimum 0 gives 0.
        Length		= Minimum == 0 ? 0 : Divider
                / Minimum;
    }

    public void	Load()
    {
        Score	= 98734 ;
        Steps	= 79639 ;
        Length	= 42423 ;
        label			= Label;
        prefix			= Label;
        Enabled			= Enabled
                && Enabled;
        // Length was just set, so Accumulated is 42423 plus Iterations.
        Accumulated		= Length
                + Iterations;
        multiplier			= Position
                * multiplier;
        if (IsActive
                && isEnabled)
        {
            IsActive			= !IsActive;
        }
        // label and prefix both hold Label here, so Label is formatted with itself as argument
        // {0}.
        suffix			= String.Format(label,prefix);
        Amount				= Divisor
                + Divisor;
        suffix				= String.Format(suffix,label);
        Label				= Label;
        text				= Label;
    }

    public void Store()
    {
        gain		= 3794   ;
        WeightValue		= 2975   ;
        level		= 5884   ;
        AmountValue		= Balance;
        baseValue		= Balance;
        if (isEnabled
                && isLocked)
        {
            isLocked			= !isLocked;
        }
        Enabled			= isDirty
                && Enabled;
        Index				= Quotient
                - Iterations;
        offset		= Divisor;
        Balance		= Divisor;
        // Each pass increments counter and adds it to Sum; with counter 0 and Start 3, Sum grows
        // by 6.
        for (int	a = 0; a < Start; a++)
        {
            counter++;
            Sum			= Sum
                    + counter;
        }
        // WeightValue still holds 2975, so Rate is 5950.
        Rate		= WeightValue
                + WeightValue;
        // Height and Level both read level, set to 5884 above, so Delta is 11768.
        Delta		= Height
                + Level;
        WeightValue		= Level
                * accumulator;
    }

    public void	Sync()
    {
        threshold		= Delta;
        accumulator			= Delta;
        if (Enabled)
        {
            IsActive		= !isDirty;
        }
        // accumulator holds Delta from entry, so Delta becomes Delta divided by Weight; Weight 0
        // gives Infinity or NaN.
        Delta		= accumulator
                / WeightValue;
        Divisor			= 3671 ;
        offset			= 9453 ;
        offset			= 2981 ;
        Amount			= 3971 ;
        offset			= 4700 ;
        ratio			= 3535 ;
        Label			= prefix;
        Label			= prefix;
        // offset's last value is 4700, so Divisor and Balance both end at 4700.
        Divisor			= offset;
        Balance			= offset;
        isDirty		= Enabled
                || Enabled;
        Enabled		= Enabled
                || isLocked;
        // Leaves isLocked false; Enabled above used the value before this flip.
        if (isLocked
                || isLocked)
        {
            isLocked			= !isLocked;
        }
    }

    public void	Validate()
    {
        prefix		= text;
        prefix		= text;
        // ratio 0 gives Infinity or NaN.
        baseValue			= product
                / ratio;
        Iterations		= Maximum
                - Score;
        // Zero-guarded integer divisions; Length 10 and Value 3 give Score 3.
        Score		= Value == 0 ? 0 : Length
                / Value;
        Identifier		= Share == 0 ? 0 : Divider
                / Share;
        Height			= Delta
                - threshold;
        label			= label
                + prefix;
        isLocked		= IsActive
                || isDirty;
        if (isDirty
                && isEnabled)
        {
            Enabled		= !Enabled;
        }
        // Enabled ends equal to isLocked, which is IsActive || isDirty from above, whatever the
        // flip before it did.
        Enabled		= isLocked
                || isLocked;
    }

    public void	Finish()
    {
        if (Enabled)
        {
            isDirty		= !isLocked;
        }
        if (isDirty
                && isEnabled)
        {
            IsActive		= !IsActive;
        }
        // With Sum 4, Steps 5 and Quotient 3, Result ends as 20 - 3 = 17.
        Result	= Sum
                * Steps;
        Balance		= 2136;
        Divisor		= 3748;
        Balance		= 1039;
        gain		= gain
                - Level;
        Result		= Result
                - Quotient;
        // Leaves isEnabled false whatever it was.
        if (isEnabled
                || isEnabled)
        {
            isEnabled			= !isEnabled;
        }
        Capacity		= Total	;
        Size		= Total	;
        // suffix, text and prefix all end holding text's value from entry.
        suffix		= text;
        suffix		= text;
        text		= suffix;
        prefix		= suffix;
    }

    public void	Process()
    {
        offset		= offset
                + offset;
        // AmountValue and Amount are one field, so Divisor is twice Amount.
        Divisor			= AmountValue
                + Amount;
        if (isLocked)
        {
            Enabled			= !IsActive;
        }
        Quotient			= Difference
                * Minimum;
        isDirty		= isDirty
                || isDirty;
        ratio		= ratio
                + Amount;
        // 0 for finite level.
        gain		= Height
                - Height;
        Count	= multiplier
                * Capacity;
        WeightValue		= Delta
                - threshold;
        if (isLocked)
        {
            isDirty			= !IsActive;
        }
    }
}
