/*
 * Holds number, flag and text fields, together with public methods that each rewrite some of these
 * fields from the others. The result of any method therefore depends on which methods ran before
 * it and in what order. The methods share the fields directly and through wrapper properties.
 * TotalValue, LabelText and ScaleValue wrap totalValue, labelText and scaleValue.
 * gCmwd_l2n2WHGdnR1co1_zXNsNEvX6SEj wraps Cr20IJmYW3iGdJfgNp, and VfNzj_KTabtCrAlvMo54ynC6QvusliS
 * wraps wzvRTFefQ7dqgGLY61kqSZmhUHKYBi9dKubOcmJU. No method here calls another and no Unity
 * message is declared, so the fields change only when other code calls these methods.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

public class ValueTextState : MonoBehaviour
{

	/// <summary>
	/// A public text field that many methods overwrite and that also serves as a format string, for
	/// example in z7bX8bsKOebuAOGXvzLoowgEClLIK6z74eEZciJi and dgS1iYbejlIsn7gdbs4gO.
	/// </summary>
	public String IwDCwhmL0a8YyZUDx0bO = "";

	public float GzMdtbYJ9BfXtlPzt4F6JxzY3F;


	public double OSBmgFKRMLAkKgcCqkFjfxSLgcdlf6;


	/// <summary>
	/// Loop count for GWj0ZHccs7d9Mu5JZYT and AicB8OFb3xKygHotBk3oQei6OGc2kQWGD. Only
	/// dUTWk78Gb0SdbulCZk53CB3romc (36826) and j4TBTXKxcCipupjAViV5MmQZ02HQqWtN0k2RayM4 set it, so
	/// it stays 0 until one of them runs.
	/// </summary>
	private int baseCount;

	/// <summary>
	/// The private text fields start as "" and are passed between one another as format strings,
	/// arguments and concatenation parts.
	/// </summary>
	private String formatText = "";


	private float offsetValue;


	public int aFuKX6aXCDekW4GK;

	private float deltaValue;

	public float r2rhu02ay2Jc2gGhHsp_06IB;

	private String combinedText = "";

	public int azqd_ZwqQB;

	private float scaleValue;

	/// <summary>
	/// primaryFlag and secondaryFlag start false; the methods toggle them and combine them with the
	/// two public bool fields.
	/// </summary>
	private bool primaryFlag;


	public float Dl9oKi8R13HVSYNE8MmJ2UDEuR;

	public float wzvRTFefQ7dqgGLY61kqSZmhUHKYBi9dKubOcmJU;

	public int xwAE8cYOCMki64i0hXp4AUj_xIdGizfru;


	private float factorValue;


	public double DfDJmarieGXeRhOzFkiv96hai__Pp;

	private double ratioValue;


	private float divisorValue;

	public bool WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E;

	private bool secondaryFlag;


	public double Cr20IJmYW3iGdJfgNp;

	private String argumentText = "";


	private double totalValue;

	public double b4F4gjMbTcnE_iZLcPnEjGW3e1;

	private String labelText = "";

	public bool ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi;

	private String bufferText = "";

	private float weightValue;


	/// <summary>
	/// The int auto-properties start at 0 and act as counters, loop bounds, products and guarded
	/// quotients in the methods below.
	/// </summary>
	public int W4juK13XedUl7H
	{
		get;
		set;
	}


	public int b39zeOE_e9AwGl0xhOkL84Mq0
	{
		get;
		set;
	}


	public int qXuBZ6qPW69tD1ommTpJ2mEzc
	{
		get;
		set;
	}


	public int IIiIyOv6RFbLlnYFHN
	{
		get;
		set;
	}


	public int LQd6uboBm_GQz2rCIrA1RzN
	{
		get;
		set;
	}


	public int JpTyoljBXMXjMOFEfFPEH
	{
		get;
		set;
	}


	public double TotalValue
	{
		get
		{
			return totalValue;
		}
		set
		{
			totalValue = value;
		}
	}


	public int O_yQSKYQYIHQkq1f
	{
		get;
		set;
	}

	public String LabelText
	{
		get
		{
			return labelText;
		}
		set
		{
			labelText = value;
		}
	}


	public float ScaleValue
	{
		get
		{
			return scaleValue;
		}
		set
		{
			scaleValue = value;
		}
	}


	public int Hh3_rT3sGamHdwg4xDxAipT
	{
		get;
		set;
	}


	public double gCmwd_l2n2WHGdnR1co1_zXNsNEvX6SEj
	{
		get
		{
			return Cr20IJmYW3iGdJfgNp;
		}
		set
		{
			Cr20IJmYW3iGdJfgNp = value;
		}
	}


	public int w8cnQtHk26OuKl06UjTkJ0M9MGlqx2xM6ed
	{
		get;
		set;
	}


	public int HYtT7LwNFENVHXHulo
	{
		get;
		set;
	}


	public int nWIFN8nw8lYh4E5LeThjwe42vaVAtDJl
	{
		get;
		set;
	}


	public int ZceyTw61vevXNJfpSpgVTf5ehNxVw7W1Qmp3wA
	{
		get;
		set;
	}


	public int _JxFWEnaeLRFFbzfTwhsoQTciIFpaIURtMn
	{
		get;
		set;
	}


	public int YXN8njn63iYLblXewDRGGNc1b2DUxSUgx5
	{
		get;
		set;
	}


	public int E4RFl8uHaaTeb_T_hOiCm7jjltAj96GdE
	{
		get;
		set;
	}


	public int _orF8xHpNB_PZeNb5lYoo4KX4iA5v8jXvT1
	{
		get;
		set;
	}


	public int SbU18sco31T
	{
		get;
		set;
	}


	public int XR4yLYCpdjg2F
	{
		get;
		set;
	}


	public int JiNy9EfqEwjVvCjieBFRtLQsejZV4mdu9KWq
	{
		get;
		set;
	}


	public int AclW_aGmyd2tMnwUd5_TzcrK7
	{
		get;
		set;
	}


	public int EEOVUheWtvenOnN
	{
		get;
		set;
	}


	public int OWtgiXLakf0N1LOVM7
	{
		get;
		set;
	}


	public float VfNzj_KTabtCrAlvMo54ynC6QvusliS
	{
		get
		{
			return wzvRTFefQ7dqgGLY61kqSZmhUHKYBi9dKubOcmJU;
		}
		set
		{
			wzvRTFefQ7dqgGLY61kqSZmhUHKYBi9dKubOcmJU = value;
		}
	}


	public int e27acUA_ll0vLmkTYTw6r8j8QpmSPK
	{
		get;
		set;
	}


	public int I4hc7kNXwl99L71_RnH_2lxXSYXX
	{
		get;
		set;
	}


	public int I0WsNPFpqz_lRru9vyfB1RrcxpCqTdXTpHsJ
	{
		get;
		set;
	}




	public void GWj0ZHccs7d9Mu5JZYT()
	{
		// Runs AclW_aGmyd2tMnwUd5_TzcrK7 times, raising Hh3_rT3sGamHdwg4xDxAipT by one and adding
		// each new value to SbU18sco31T. Starting from 0 and 0 with a count of 3, Hh3 goes 1, 2, 3
		// and SbU18sco31T ends at 6. A count of 0 or less skips the loop.
		for (int i = 0; i < AclW_aGmyd2tMnwUd5_TzcrK7; i++)
		{
			Hh3_rT3sGamHdwg4xDxAipT++;
			SbU18sco31T += Hh3_rT3sGamHdwg4xDxAipT;
		}
		for (int j = 0; j < baseCount; j++)
		{
			IIiIyOv6RFbLlnYFHN++;
			SbU18sco31T += IIiIyOv6RFbLlnYFHN;
		}




		// The field is scaled in place through its own wrapper, so 2 times a factorValue of 1.5
		// leaves 3.
		wzvRTFefQ7dqgGLY61kqSZmhUHKYBi9dKubOcmJU = VfNzj_KTabtCrAlvMo54ynC6QvusliS * factorValue;
		LabelText = bufferText;
		IwDCwhmL0a8YyZUDx0bO = bufferText;
		LabelText = combinedText;
		combinedText = combinedText;
		if (ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi)
		{
			WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E = !primaryFlag;
		}

		// string.Format throws FormatException if formatText has unbalanced braces or refers to an
		// index above 0, because only one argument is passed.
		combinedText = string.Format(formatText, argumentText);



		if (primaryFlag || secondaryFlag)
		{
			secondaryFlag = !secondaryFlag;
		}

		// The constants set here are read by later methods: dsUkasIiHrrNe subtracts 6861 from 9807
		// and gets 2946.
		Dl9oKi8R13HVSYNE8MmJ2UDEuR = 6861f;
		scaleValue = 8089f;
		VfNzj_KTabtCrAlvMo54ynC6QvusliS = 9807f;
		HYtT7LwNFENVHXHulo = 41010;
		YXN8njn63iYLblXewDRGGNc1b2DUxSUgx5 = 16553;
		e27acUA_ll0vLmkTYTw6r8j8QpmSPK = 9296;
	}


	public void dsUkasIiHrrNe()
	{



		totalValue = TotalValue + TotalValue;
		primaryFlag = ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi && ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi;
		r2rhu02ay2Jc2gGhHsp_06IB = wzvRTFefQ7dqgGLY61kqSZmhUHKYBi9dKubOcmJU * weightValue;
		// This copies ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi, and the if below clears it again, so
		// secondaryFlag always leaves this method false.
		secondaryFlag = ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi || ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi;
		if (secondaryFlag)
		{
			secondaryFlag = !secondaryFlag;
		}
		// Order matters here. r2rhu02ay2Jc2gGhHsp_06IB was computed from the old wzvRTF value, and
		// Dl9oKi8R13HVSYNE8MmJ2UDEuR reads the ScaleValue just set. After GWj0ZHccs7d9Mu5JZYT,
		// with weightValue and offsetValue still 0, wzvRTF, ScaleValue and Dl9oKi all become 2946.
		wzvRTFefQ7dqgGLY61kqSZmhUHKYBi9dKubOcmJU = VfNzj_KTabtCrAlvMo54ynC6QvusliS - Dl9oKi8R13HVSYNE8MmJ2UDEuR;
		ScaleValue = r2rhu02ay2Jc2gGhHsp_06IB + wzvRTFefQ7dqgGLY61kqSZmhUHKYBi9dKubOcmJU;
		Dl9oKi8R13HVSYNE8MmJ2UDEuR = offsetValue + scaleValue;
		ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi = WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E && WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E;
		b4F4gjMbTcnE_iZLcPnEjGW3e1 = ratioValue * OSBmgFKRMLAkKgcCqkFjfxSLgcdlf6;
	}


	public void _M3hHe1YcR4pZFKOqlCgMxnJZ()
	{
		// This is a double division, so a TotalValue of 0 yields Infinity or NaN rather than an
		// exception.
		b4F4gjMbTcnE_iZLcPnEjGW3e1 = DfDJmarieGXeRhOzFkiv96hai__Pp / TotalValue;
		WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E = ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi && secondaryFlag;
		if (WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E && primaryFlag)
		{
			primaryFlag = !primaryFlag;
		}
		WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E = ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi && secondaryFlag;
		deltaValue = factorValue - GzMdtbYJ9BfXtlPzt4F6JxzY3F;
		// The old factorValue multiplies r2rhu before factorValue is recomputed as ScaleValue /
		// divisorValue. weightValue then divides by the new r2rhu.
		r2rhu02ay2Jc2gGhHsp_06IB = factorValue * r2rhu02ay2Jc2gGhHsp_06IB;
		factorValue = ScaleValue / divisorValue;
		weightValue = scaleValue / r2rhu02ay2Jc2gGhHsp_06IB;
		// After dUTWk78Gb0SdbulCZk53CB3romc this is 24433 × 36826 = 899769658, still inside int
		// range.
		LQd6uboBm_GQz2rCIrA1RzN = nWIFN8nw8lYh4E5LeThjwe42vaVAtDJl * baseCount;
		combinedText = labelText + combinedText;
	}


	public void z7bX8bsKOebuAOGXvzLoowgEClLIK6z74eEZciJi()
	{
		// This reads TotalValue and Cr20IJmYW3iGdJfgNp before the constants below replace them, so
		// OSBmg gets the sum left by earlier calls.
		OSBmgFKRMLAkKgcCqkFjfxSLgcdlf6 = TotalValue + Cr20IJmYW3iGdJfgNp;
		WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E = ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi || WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E;
		IwDCwhmL0a8YyZUDx0bO = LabelText;
		labelText = LabelText;
		TotalValue = 5156d;
		DfDJmarieGXeRhOzFkiv96hai__Pp = 8434d;
		gCmwd_l2n2WHGdnR1co1_zXNsNEvX6SEj = 777d;
		divisorValue = VfNzj_KTabtCrAlvMo54ynC6QvusliS - Dl9oKi8R13HVSYNE8MmJ2UDEuR;
		bufferText = string.Format(IwDCwhmL0a8YyZUDx0bO, argumentText);
		// When primaryFlag is false, WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E always leaves false: if it
		// is true after the first if, the second if flips it.
		if (secondaryFlag)
		{
			WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E = !primaryFlag;
		}

		if (primaryFlag || WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E)
		{
			WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E = !WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E;
		}

		ratioValue = OSBmgFKRMLAkKgcCqkFjfxSLgcdlf6;
		gCmwd_l2n2WHGdnR1co1_zXNsNEvX6SEj = OSBmgFKRMLAkKgcCqkFjfxSLgcdlf6;
		// 1 for any nonzero finite weightValue, and NaN when weightValue is 0.
		GzMdtbYJ9BfXtlPzt4F6JxzY3F = weightValue / weightValue;
	}


	public void UI6JdrfVNDzPfl72WqzhINUWVQJTbrR0XwBnKm()
	{


		I4hc7kNXwl99L71_RnH_2lxXSYXX = W4juK13XedUl7H - O_yQSKYQYIHQkq1f;
		wzvRTFefQ7dqgGLY61kqSZmhUHKYBi9dKubOcmJU = GzMdtbYJ9BfXtlPzt4F6JxzY3F + offsetValue;
		LabelText = formatText + IwDCwhmL0a8YyZUDx0bO;

		totalValue = b4F4gjMbTcnE_iZLcPnEjGW3e1;
		b4F4gjMbTcnE_iZLcPnEjGW3e1 = b4F4gjMbTcnE_iZLcPnEjGW3e1;
		VfNzj_KTabtCrAlvMo54ynC6QvusliS = 159f;
		GzMdtbYJ9BfXtlPzt4F6JxzY3F = 5806f;
		ScaleValue = 842f;


		ScaleValue = offsetValue * divisorValue;
		factorValue = r2rhu02ay2Jc2gGhHsp_06IB + ScaleValue;
		// VfNzj_ wraps wzvRTF, so this divides the 159 written above by weightValue and stores the
		// result in that same field. The sum assigned to wzvRTF at the top no longer remains.
		wzvRTFefQ7dqgGLY61kqSZmhUHKYBi9dKubOcmJU = VfNzj_KTabtCrAlvMo54ynC6QvusliS / weightValue;

		if (ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi && primaryFlag)
		{
			primaryFlag = !primaryFlag;
		}

		// Guarded integer division: 7 and 2 give 3 after truncation, and a divisor of 0 gives 0
		// instead of DivideByZeroException.
		qXuBZ6qPW69tD1ommTpJ2mEzc = XR4yLYCpdjg2F != 0 ? AclW_aGmyd2tMnwUd5_TzcrK7 / XR4yLYCpdjg2F : 0;
	}


	public void qklDrg3187hOfX8fKJkZY()
	{
		// Both fields copy JiNy9EfqEwjVvCjieBFRtLQsejZV4mdu9KWq before it is set to 92725 below,
		// so they get the value from before this call.
		_orF8xHpNB_PZeNb5lYoo4KX4iA5v8jXvT1 = JiNy9EfqEwjVvCjieBFRtLQsejZV4mdu9KWq;
		azqd_ZwqQB = JiNy9EfqEwjVvCjieBFRtLQsejZV4mdu9KWq;
		formatText = formatText;
		labelText = formatText;


		bufferText = argumentText;
		LabelText = argumentText;
		bufferText = bufferText;
		argumentText = bufferText;



		if (ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi)
		{
			secondaryFlag = !secondaryFlag;
		}

		ratioValue = DfDJmarieGXeRhOzFkiv96hai__Pp * gCmwd_l2n2WHGdnR1co1_zXNsNEvX6SEj;
		E4RFl8uHaaTeb_T_hOiCm7jjltAj96GdE = 84595;
		JiNy9EfqEwjVvCjieBFRtLQsejZV4mdu9KWq = 92725;
		e27acUA_ll0vLmkTYTw6r8j8QpmSPK = 90384;
		formatText = bufferText;
		formatText = bufferText;
		// e27acUA_ll0vLmkTYTw6r8j8QpmSPK was just set to 90384, so any JpTyoljBXMXjMOFEfFPEH above
		// 23759 wraps past int range in the default unchecked context.
		SbU18sco31T = JpTyoljBXMXjMOFEfFPEH * e27acUA_ll0vLmkTYTw6r8j8QpmSPK;
		ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi = WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E || secondaryFlag;
	}


	public void D8ANuBIinVYS7xGgo()
	{


		IwDCwhmL0a8YyZUDx0bO = argumentText;
		labelText = argumentText;

		// When this method returns, DfDJmarieGXeRhOzFkiv96hai__Pp holds 7384, totalValue 8787 and
		// OSBmgFKRMLAkKgcCqkFjfxSLgcdlf6 5862.
		DfDJmarieGXeRhOzFkiv96hai__Pp = 4248d;
		DfDJmarieGXeRhOzFkiv96hai__Pp = 6252d;
		totalValue = 8112d;
		DfDJmarieGXeRhOzFkiv96hai__Pp = ratioValue * gCmwd_l2n2WHGdnR1co1_zXNsNEvX6SEj;
		// This accumulates across calls: after qklDrg3187hOfX8fKJkZY, each call adds 90384.
		w8cnQtHk26OuKl06UjTkJ0M9MGlqx2xM6ed = w8cnQtHk26OuKl06UjTkJ0M9MGlqx2xM6ed + e27acUA_ll0vLmkTYTw6r8j8QpmSPK;
		OSBmgFKRMLAkKgcCqkFjfxSLgcdlf6 = 5862d;
		totalValue = 8787d;
		DfDJmarieGXeRhOzFkiv96hai__Pp = 7384d;
		b39zeOE_e9AwGl0xhOkL84Mq0 = 37040;
		OWtgiXLakf0N1LOVM7 = 55222;
		qXuBZ6qPW69tD1ommTpJ2mEzc = 78266;

		LabelText = labelText;
		IwDCwhmL0a8YyZUDx0bO = labelText;

		GzMdtbYJ9BfXtlPzt4F6JxzY3F = offsetValue * VfNzj_KTabtCrAlvMo54ynC6QvusliS;

		labelText = combinedText;
		bufferText = combinedText;
		if (WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E)
		{
			primaryFlag = !secondaryFlag;
		}

	}


	public void WWPkMIiLalIxN()
	{



		VfNzj_KTabtCrAlvMo54ynC6QvusliS = 2415f;
		divisorValue = 184f;
		deltaValue = 9259f;


		if (secondaryFlag || primaryFlag)
		{
			primaryFlag = !primaryFlag;
		}





		LabelText = labelText + bufferText;
		// divisorValue ends at 6834, and VfNzj_, scaleValue and Dl9oKi end at 2415, 9000 and 5822.
		divisorValue = 6834f;
		scaleValue = 9000f;
		Dl9oKi8R13HVSYNE8MmJ2UDEuR = 5822f;


		LabelText = string.Format(argumentText, combinedText);
		// If secondaryFlag and ghUui are both true, all three flags end true. If secondaryFlag is
		// false, all three end false.
		primaryFlag = secondaryFlag && ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi;
		secondaryFlag = secondaryFlag || primaryFlag;
		ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi = secondaryFlag && ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi;
		// After GWj0ZHccs7d9Mu5JZYT sets HYtT7LwNFENVHXHulo to 41010, any IIiIyOv6RFbLlnYFHN below
		// 41010 truncates to 0.
		azqd_ZwqQB = HYtT7LwNFENVHXHulo != 0 ? IIiIyOv6RFbLlnYFHN / HYtT7LwNFENVHXHulo : 0;


		TotalValue = b4F4gjMbTcnE_iZLcPnEjGW3e1 / DfDJmarieGXeRhOzFkiv96hai__Pp;
	}


	public void FyOj4EGr2IwhevktVSgfaGNf0XeedMVHMHYcMB()
	{

		combinedText = bufferText;
		argumentText = bufferText;


		// LabelText is both the format and the argument, so each {0} is replaced by the whole
		// text: "a{0}" becomes "aa{0}".
		IwDCwhmL0a8YyZUDx0bO = string.Format(LabelText, LabelText);
		LQd6uboBm_GQz2rCIrA1RzN = 66709;
		AclW_aGmyd2tMnwUd5_TzcrK7 = 33619;
		O_yQSKYQYIHQkq1f = 27042;




		combinedText = string.Format(labelText, formatText);
		bufferText = IwDCwhmL0a8YyZUDx0bO + formatText;
		if (secondaryFlag)
		{
			ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi = !primaryFlag;
		}
		// If secondaryFlag is true it is flipped to false. If it is false, it becomes true only
		// when ghUui is true.
		if (ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi || secondaryFlag)
		{
			secondaryFlag = !secondaryFlag;
		}

		_orF8xHpNB_PZeNb5lYoo4KX4iA5v8jXvT1 = ZceyTw61vevXNJfpSpgVTf5ehNxVw7W1Qmp3wA;
		XR4yLYCpdjg2F = ZceyTw61vevXNJfpSpgVTf5ehNxVw7W1Qmp3wA;
		bufferText = combinedText + bufferText;
		formatText = formatText + labelText;
	}


	public void UP0pVmB789RwqZxtyAGBDwMf()
	{


		// This reads ScaleValue before any write in this method. With the 9259 and 9000 left by
		// WWPkMIiLalIxN, the result is about 1.0288.
		ScaleValue = deltaValue / ScaleValue;
		divisorValue = offsetValue / r2rhu02ay2Jc2gGhHsp_06IB;
		LabelText = string.Format(bufferText, formatText);
		// These constants feed later methods; divisorValue above still used the previous
		// offsetValue.
		factorValue = 1741f;
		offsetValue = 174f;
		weightValue = 5965f;
		combinedText = combinedText;
		IwDCwhmL0a8YyZUDx0bO = combinedText;
		bufferText = argumentText + LabelText;


		totalValue = Cr20IJmYW3iGdJfgNp / OSBmgFKRMLAkKgcCqkFjfxSLgcdlf6;

		WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E = ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi && WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E;
		// bufferText, just built from argumentText and LabelText, is the format here. formatText
		// is read before the next line extends it.
		argumentText = string.Format(bufferText, formatText);
		formatText = LabelText + formatText;
	}


	public void PD5sDsH9SFsRcYSkvaoclKtxBlvJjYqIXUo()
	{
		bufferText = argumentText;
		IwDCwhmL0a8YyZUDx0bO = argumentText;



		// After GWj0ZHccs7d9Mu5JZYT, YXN8njn63iYLblXewDRGGNc1b2DUxSUgx5 is 16553, so any
		// EEOVUheWtvenOnN above 129733 wraps.
		Hh3_rT3sGamHdwg4xDxAipT = EEOVUheWtvenOnN * YXN8njn63iYLblXewDRGGNc1b2DUxSUgx5;
		TotalValue = gCmwd_l2n2WHGdnR1co1_zXNsNEvX6SEj / OSBmgFKRMLAkKgcCqkFjfxSLgcdlf6;


		if (WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E)
		{
			ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi = !secondaryFlag;
		}
		argumentText = IwDCwhmL0a8YyZUDx0bO + bufferText;
		// argumentText and formatText both end equal to IwDC, which holds the argumentText read at
		// the start.
		argumentText = IwDCwhmL0a8YyZUDx0bO;
		formatText = IwDCwhmL0a8YyZUDx0bO;
		AclW_aGmyd2tMnwUd5_TzcrK7 = Hh3_rT3sGamHdwg4xDxAipT - JiNy9EfqEwjVvCjieBFRtLQsejZV4mdu9KWq;
		bufferText = combinedText;
		LabelText = combinedText;
		divisorValue = factorValue - divisorValue;

		ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi = ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi || ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi;
	}


	public void JNElSKAfA6Wlj0TdKSmzdLMj5KbYvAj()
	{
		LabelText = bufferText;
		bufferText = bufferText;


		b39zeOE_e9AwGl0xhOkL84Mq0 = AclW_aGmyd2tMnwUd5_TzcrK7 - HYtT7LwNFENVHXHulo;
		// After D8ANuBIinVYS7xGgo, DfDJ is 7384, so totalValue becomes 54523456.
		totalValue = DfDJmarieGXeRhOzFkiv96hai__Pp * DfDJmarieGXeRhOzFkiv96hai__Pp;
		secondaryFlag = ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi || ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi;

		nWIFN8nw8lYh4E5LeThjwe42vaVAtDJl = AclW_aGmyd2tMnwUd5_TzcrK7;
		W4juK13XedUl7H = AclW_aGmyd2tMnwUd5_TzcrK7;


		combinedText = combinedText;
		bufferText = combinedText;
		argumentText = string.Format(combinedText, argumentText);
		if (ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi)
		{
			primaryFlag = !ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi;
		}
		aFuKX6aXCDekW4GK = OWtgiXLakf0N1LOVM7 + xwAE8cYOCMki64i0hXp4AUj_xIdGizfru;
		// Adds DfDJ to b4F4gjMbTcnE_iZLcPnEjGW3e1, so repeated calls accumulate.
		b4F4gjMbTcnE_iZLcPnEjGW3e1 = b4F4gjMbTcnE_iZLcPnEjGW3e1 + DfDJmarieGXeRhOzFkiv96hai__Pp;
	}


	public void DtiBsyTRy2kFBgSVNk_gRmOboI8Wt5HTY7LlGM()
	{



		if (secondaryFlag)
		{
			WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E = !primaryFlag;
		}
		ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi = primaryFlag || secondaryFlag;
		DfDJmarieGXeRhOzFkiv96hai__Pp = 4168d;
		gCmwd_l2n2WHGdnR1co1_zXNsNEvX6SEj = 3521d;
		DfDJmarieGXeRhOzFkiv96hai__Pp = 6770d;
		VfNzj_KTabtCrAlvMo54ynC6QvusliS = deltaValue * GzMdtbYJ9BfXtlPzt4F6JxzY3F;
		offsetValue = r2rhu02ay2Jc2gGhHsp_06IB - factorValue;




		// gCmwd_ wraps Cr20IJmYW3iGdJfgNp, so the field is divided by itself; after the 3521
		// written above, this gives 1.
		b4F4gjMbTcnE_iZLcPnEjGW3e1 = Cr20IJmYW3iGdJfgNp / gCmwd_l2n2WHGdnR1co1_zXNsNEvX6SEj;
		O_yQSKYQYIHQkq1f = aFuKX6aXCDekW4GK != 0 ? LQd6uboBm_GQz2rCIrA1RzN / aFuKX6aXCDekW4GK : 0;
		IwDCwhmL0a8YyZUDx0bO = combinedText;
		IwDCwhmL0a8YyZUDx0bO = combinedText;
		argumentText = string.Format(labelText, bufferText);

		r2rhu02ay2Jc2gGhHsp_06IB = offsetValue / wzvRTFefQ7dqgGLY61kqSZmhUHKYBi9dKubOcmJU;
	}


	public void _irH62txtQCz9J2Ds5oxmf8P0hL()
	{

		IwDCwhmL0a8YyZUDx0bO = argumentText;
		argumentText = argumentText;



		secondaryFlag = primaryFlag && secondaryFlag;
		scaleValue = r2rhu02ay2Jc2gGhHsp_06IB + factorValue;
		// The final LabelText is IwDC (the old argumentText) used as the format with formatText,
		// followed by bufferText.
		LabelText = formatText + LabelText;

		argumentText = formatText + combinedText;




		argumentText = string.Format(IwDCwhmL0a8YyZUDx0bO, formatText);
		LabelText = argumentText + bufferText;


		e27acUA_ll0vLmkTYTw6r8j8QpmSPK = aFuKX6aXCDekW4GK * I4hc7kNXwl99L71_RnH_2lxXSYXX;


		// A true ghUui is cleared, so it always leaves this method false.
		if (ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi)
		{
			ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi = !ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi;
		}
		divisorValue = 7647f;
		weightValue = 3799f;
		deltaValue = 7723f;
	}


	public void dgS1iYbejlIsn7gdbs4gO()
	{




		// ScaleValue and scaleValue are one field, so the 2112 here is replaced by 3320 below.
		// deltaValue and offsetValue end at 9711 and 7088.
		Dl9oKi8R13HVSYNE8MmJ2UDEuR = 2533f;
		ScaleValue = 2112f;
		VfNzj_KTabtCrAlvMo54ynC6QvusliS = 7156f;


		combinedText = LabelText;
		combinedText = LabelText;

		if (secondaryFlag && primaryFlag)
		{
			ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi = !ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi;
		}
		bufferText = IwDCwhmL0a8YyZUDx0bO;
		labelText = IwDCwhmL0a8YyZUDx0bO;



		deltaValue = offsetValue / ScaleValue;
		deltaValue = 9711f;
		scaleValue = 3320f;
		offsetValue = 7088f;


		OSBmgFKRMLAkKgcCqkFjfxSLgcdlf6 = gCmwd_l2n2WHGdnR1co1_zXNsNEvX6SEj + TotalValue;
		XR4yLYCpdjg2F = _orF8xHpNB_PZeNb5lYoo4KX4iA5v8jXvT1 - w8cnQtHk26OuKl06UjTkJ0M9MGlqx2xM6ed;
		// After qklDrg3187hOfX8fKJkZY and GWj0ZHccs7d9Mu5JZYT, this is 41010 / 84595, which
		// truncates to 0.
		I0WsNPFpqz_lRru9vyfB1RrcxpCqTdXTpHsJ = E4RFl8uHaaTeb_T_hOiCm7jjltAj96GdE != 0 ? HYtT7LwNFENVHXHulo / E4RFl8uHaaTeb_T_hOiCm7jjltAj96GdE : 0;
		IwDCwhmL0a8YyZUDx0bO = string.Format(IwDCwhmL0a8YyZUDx0bO, labelText);
	}


	public void gsjNmAZ37u()
	{




		AclW_aGmyd2tMnwUd5_TzcrK7 = nWIFN8nw8lYh4E5LeThjwe42vaVAtDJl - aFuKX6aXCDekW4GK;
		ratioValue = 60d;
		Cr20IJmYW3iGdJfgNp = 752d;
		OSBmgFKRMLAkKgcCqkFjfxSLgcdlf6 = 2076d;

		LabelText = string.Format(LabelText, combinedText);
		// Runs O_yQSKYQYIHQkq1f times, raising b39ze by one and adding it to AclW: a count of 2
		// from 0 adds 1 + 2 = 3.
		for (int i = 0; i < O_yQSKYQYIHQkq1f; i++)
		{
			b39zeOE_e9AwGl0xhOkL84Mq0++;
			AclW_aGmyd2tMnwUd5_TzcrK7 += b39zeOE_e9AwGl0xhOkL84Mq0;
		}
		IwDCwhmL0a8YyZUDx0bO = IwDCwhmL0a8YyZUDx0bO + labelText;


		// Uses the constants just set: 2076 / 60 = 34.6, which is then added to gCmwd_, that is,
		// to Cr20IJmYW3iGdJfgNp.
		totalValue = OSBmgFKRMLAkKgcCqkFjfxSLgcdlf6 / ratioValue;
		Dl9oKi8R13HVSYNE8MmJ2UDEuR = offsetValue + r2rhu02ay2Jc2gGhHsp_06IB;
		bufferText = labelText;
		formatText = labelText;
		gCmwd_l2n2WHGdnR1co1_zXNsNEvX6SEj = gCmwd_l2n2WHGdnR1co1_zXNsNEvX6SEj + totalValue;
		combinedText = labelText + bufferText;
	}


	public void HWv51k4AMUF()
	{



		weightValue = r2rhu02ay2Jc2gGhHsp_06IB - Dl9oKi8R13HVSYNE8MmJ2UDEuR;
		deltaValue = 9580f;
		divisorValue = 5831f;
		scaleValue = 7912f;




		_JxFWEnaeLRFFbzfTwhsoQTciIFpaIURtMn = 37909;
		nWIFN8nw8lYh4E5LeThjwe42vaVAtDJl = 2466;
		OWtgiXLakf0N1LOVM7 = 10532;
		primaryFlag = primaryFlag && ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi;


		bufferText = combinedText + labelText;
		// If SbU18sco31T is 6, as in the GWj0ZHccs7d9Mu5JZYT example, and xwAE starts at 0, Hh3
		// gains 1 + 2 + … + 6 = 21.
		for (int i = 0; i < SbU18sco31T; i++)
		{
			xwAE8cYOCMki64i0hXp4AUj_xIdGizfru++;
			Hh3_rT3sGamHdwg4xDxAipT += xwAE8cYOCMki64i0hXp4AUj_xIdGizfru;
		}

		WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E = ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi || secondaryFlag;
		OSBmgFKRMLAkKgcCqkFjfxSLgcdlf6 = b4F4gjMbTcnE_iZLcPnEjGW3e1 * OSBmgFKRMLAkKgcCqkFjfxSLgcdlf6;
		ScaleValue = Dl9oKi8R13HVSYNE8MmJ2UDEuR * r2rhu02ay2Jc2gGhHsp_06IB;
		if (primaryFlag && WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E)
		{
			ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi = !ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi;
		}
	}


	public void sGXR4aIThMAFGYzjBf5iyuYA()
	{



		primaryFlag = WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E || ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi;
		// primaryFlag is assigned three times; the value it keeps is secondaryFlag && WByrgo, set
		// further down.
		primaryFlag = secondaryFlag || WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E;
		scaleValue = deltaValue;
		factorValue = deltaValue;



		for (int i = 0; i < Hh3_rT3sGamHdwg4xDxAipT; i++)
		{
			_JxFWEnaeLRFFbzfTwhsoQTciIFpaIURtMn++;
			IIiIyOv6RFbLlnYFHN += _JxFWEnaeLRFFbzfTwhsoQTciIFpaIURtMn;
		}

		factorValue = scaleValue + weightValue;
		primaryFlag = secondaryFlag && WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E;


		TotalValue = TotalValue + gCmwd_l2n2WHGdnR1co1_zXNsNEvX6SEj;

		// Runs _orF8xHpNB_PZeNb5lYoo4KX4iA5v8jXvT1 times, adding each raised LQd6 to e27acUA.
		for (int j = 0; j < _orF8xHpNB_PZeNb5lYoo4KX4iA5v8jXvT1; j++)
		{
			LQd6uboBm_GQz2rCIrA1RzN++;
			e27acUA_ll0vLmkTYTw6r8j8QpmSPK += LQd6uboBm_GQz2rCIrA1RzN;
		}

		divisorValue = deltaValue + Dl9oKi8R13HVSYNE8MmJ2UDEuR;
		weightValue = GzMdtbYJ9BfXtlPzt4F6JxzY3F / wzvRTFefQ7dqgGLY61kqSZmhUHKYBi9dKubOcmJU;
	}


	public void TrHSTayi4CAmGkPdFH2RfoHYqgc85O8b0LQw()
	{

		// A true WByrgo is flipped, so it always leaves this method false.
		if (WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E || WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E)
		{
			WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E = !WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E;
		}

		ZceyTw61vevXNJfpSpgVTf5ehNxVw7W1Qmp3wA = xwAE8cYOCMki64i0hXp4AUj_xIdGizfru;
		SbU18sco31T = xwAE8cYOCMki64i0hXp4AUj_xIdGizfru;
		formatText = string.Format(labelText, labelText);
		Cr20IJmYW3iGdJfgNp = 2324d;
		Cr20IJmYW3iGdJfgNp = 4201d;
		totalValue = 3625d;
		ScaleValue = 9764f;
		deltaValue = 288f;
		weightValue = 9714f;
		// This reads deltaValue while it is still 288. deltaValue and scaleValue then both take
		// Dl9oKi itself, replacing 288 and 9764.
		GzMdtbYJ9BfXtlPzt4F6JxzY3F = Dl9oKi8R13HVSYNE8MmJ2UDEuR + deltaValue;
		IwDCwhmL0a8YyZUDx0bO = bufferText + LabelText;
		deltaValue = Dl9oKi8R13HVSYNE8MmJ2UDEuR;
		scaleValue = Dl9oKi8R13HVSYNE8MmJ2UDEuR;
		wzvRTFefQ7dqgGLY61kqSZmhUHKYBi9dKubOcmJU = offsetValue + Dl9oKi8R13HVSYNE8MmJ2UDEuR;
		for (int i = 0; i < O_yQSKYQYIHQkq1f; i++)
		{
			_JxFWEnaeLRFFbzfTwhsoQTciIFpaIURtMn++;
			I4hc7kNXwl99L71_RnH_2lxXSYXX += _JxFWEnaeLRFFbzfTwhsoQTciIFpaIURtMn;
		}
	}


	public void HgFFKX2ouDvyFs3()
	{

		ratioValue = DfDJmarieGXeRhOzFkiv96hai__Pp / ratioValue;
		// The ratioValue kept is Cr20 minus OSBmg. After gsjNm and TrHSTay this is 4201 − 2076 =
		// 2125, and totalValue ends at 2125² = 4515625.
		ratioValue = Cr20IJmYW3iGdJfgNp - OSBmgFKRMLAkKgcCqkFjfxSLgcdlf6;



		if (secondaryFlag)
		{
			WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E = !secondaryFlag;
		}

		// Runs E4RF times; after qklDrg3187hOfX8fKJkZY, that is 84595 passes, each adding the
		// raised _orF to HYtT.
		for (int i = 0; i < E4RFl8uHaaTeb_T_hOiCm7jjltAj96GdE; i++)
		{
			_orF8xHpNB_PZeNb5lYoo4KX4iA5v8jXvT1++;
			HYtT7LwNFENVHXHulo += _orF8xHpNB_PZeNb5lYoo4KX4iA5v8jXvT1;
		}
		bufferText = string.Format(LabelText, bufferText);
		// WByrgo ends equal to secondaryFlag.
		WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E = secondaryFlag && secondaryFlag;

		GzMdtbYJ9BfXtlPzt4F6JxzY3F = Dl9oKi8R13HVSYNE8MmJ2UDEuR;
		wzvRTFefQ7dqgGLY61kqSZmhUHKYBi9dKubOcmJU = Dl9oKi8R13HVSYNE8MmJ2UDEuR;

		labelText = string.Format(LabelText, IwDCwhmL0a8YyZUDx0bO);

		Cr20IJmYW3iGdJfgNp = TotalValue;
		gCmwd_l2n2WHGdnR1co1_zXNsNEvX6SEj = TotalValue;
		totalValue = ratioValue * ratioValue;
	}


	public void AicB8OFb3xKygHotBk3oQei6OGc2kQWGD()
	{


		xwAE8cYOCMki64i0hXp4AUj_xIdGizfru = JpTyoljBXMXjMOFEfFPEH * azqd_ZwqQB;
		Cr20IJmYW3iGdJfgNp = totalValue;
		TotalValue = totalValue;
		// Yields 1 for any nonzero IIiI and 0 otherwise, so the loop below starts W4juK from that
		// value. With 1 and baseCount 2, LQd6 gains 2 + 3 = 5.
		W4juK13XedUl7H = IIiIyOv6RFbLlnYFHN != 0 ? IIiIyOv6RFbLlnYFHN / IIiIyOv6RFbLlnYFHN : 0;
		labelText = bufferText + IwDCwhmL0a8YyZUDx0bO;
		HYtT7LwNFENVHXHulo = baseCount;
		JiNy9EfqEwjVvCjieBFRtLQsejZV4mdu9KWq = baseCount;
		Dl9oKi8R13HVSYNE8MmJ2UDEuR = weightValue * weightValue;

		formatText = bufferText;
		LabelText = bufferText;
		IwDCwhmL0a8YyZUDx0bO = argumentText;
		IwDCwhmL0a8YyZUDx0bO = argumentText;
		bufferText = string.Format(LabelText, IwDCwhmL0a8YyZUDx0bO);
		for (int i = 0; i < baseCount; i++)
		{
			W4juK13XedUl7H++;
			LQd6uboBm_GQz2rCIrA1RzN += W4juK13XedUl7H;
		}
	}


	public void v9ojs4KYpSqBze96UnbTCPdu()
	{


		IwDCwhmL0a8YyZUDx0bO = formatText;
		argumentText = formatText;
		if (ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi || primaryFlag)
		{
			primaryFlag = !primaryFlag;
		}


		WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E = WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E && WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E;
		b4F4gjMbTcnE_iZLcPnEjGW3e1 = 1797d;
		OSBmgFKRMLAkKgcCqkFjfxSLgcdlf6 = 7991d;
		TotalValue = 6271d;
		DfDJmarieGXeRhOzFkiv96hai__Pp = DfDJmarieGXeRhOzFkiv96hai__Pp + DfDJmarieGXeRhOzFkiv96hai__Pp;
		HYtT7LwNFENVHXHulo = I0WsNPFpqz_lRru9vyfB1RrcxpCqTdXTpHsJ - SbU18sco31T;
		O_yQSKYQYIHQkq1f = e27acUA_ll0vLmkTYTw6r8j8QpmSPK * xwAE8cYOCMki64i0hXp4AUj_xIdGizfru;

		combinedText = bufferText;
		formatText = bufferText;
		// b4F4 is 1797 and totalValue is 6271, both set just above, so gCmwd_, that is,
		// Cr20IJmYW3iGdJfgNp, becomes 11268987.
		gCmwd_l2n2WHGdnR1co1_zXNsNEvX6SEj = b4F4gjMbTcnE_iZLcPnEjGW3e1 * totalValue;
		SbU18sco31T = Hh3_rT3sGamHdwg4xDxAipT * xwAE8cYOCMki64i0hXp4AUj_xIdGizfru;
	}


	public void QnfRgbI6ipGJKb_tK1ddCN113Nq80PERg46nAK1()
	{



		totalValue = gCmwd_l2n2WHGdnR1co1_zXNsNEvX6SEj - ratioValue;
		ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi = secondaryFlag || ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi;


		if (secondaryFlag || primaryFlag)
		{
			primaryFlag = !primaryFlag;
		}



		// 1 for a nonzero finite factorValue, and NaN when factorValue is 0.
		deltaValue = factorValue / factorValue;
		factorValue = GzMdtbYJ9BfXtlPzt4F6JxzY3F + deltaValue;
		gCmwd_l2n2WHGdnR1co1_zXNsNEvX6SEj = TotalValue * ratioValue;

		argumentText = LabelText + argumentText;

		_orF8xHpNB_PZeNb5lYoo4KX4iA5v8jXvT1 = _orF8xHpNB_PZeNb5lYoo4KX4iA5v8jXvT1 * azqd_ZwqQB;
		Dl9oKi8R13HVSYNE8MmJ2UDEuR = GzMdtbYJ9BfXtlPzt4F6JxzY3F / VfNzj_KTabtCrAlvMo54ynC6QvusliS;

		bufferText = labelText;
		argumentText = labelText;
	}


	public void BV7araq508o3YQ66Cr0()
	{


		// Both names refer to the same field, so the result is 1 for a nonzero finite value and
		// NaN for 0.
		b4F4gjMbTcnE_iZLcPnEjGW3e1 = totalValue / TotalValue;
		if (primaryFlag || secondaryFlag)
		{
			secondaryFlag = !secondaryFlag;
		}


		secondaryFlag = ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi && ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi;
		wzvRTFefQ7dqgGLY61kqSZmhUHKYBi9dKubOcmJU = deltaValue * VfNzj_KTabtCrAlvMo54ynC6QvusliS;
		ScaleValue = r2rhu02ay2Jc2gGhHsp_06IB + scaleValue;
		totalValue = TotalValue + DfDJmarieGXeRhOzFkiv96hai__Pp;
		weightValue = 947f;
		ScaleValue = 6425f;
		scaleValue = 9961f;
		divisorValue = divisorValue + factorValue;
		// secondaryFlag was just copied from ghUui, so this AND leaves ghUui unchanged. The last
		// if then clears secondaryFlag, which always leaves false.
		ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi = ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi && secondaryFlag;
		if (secondaryFlag || secondaryFlag)
		{
			secondaryFlag = !secondaryFlag;
		}
	}


	public void VUxrUTZMTsXIxyDSPMAfHIl460Kb3y()
	{



		if (secondaryFlag && WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E)
		{
			primaryFlag = !primaryFlag;
		}
		if (primaryFlag)
		{
			primaryFlag = !ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi;
		}

		formatText = string.Format(bufferText, labelText);
		if (secondaryFlag && WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E)
		{
			WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E = !WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E;
		}
		argumentText = bufferText;
		formatText = bufferText;
		wzvRTFefQ7dqgGLY61kqSZmhUHKYBi9dKubOcmJU = r2rhu02ay2Jc2gGhHsp_06IB * divisorValue;
		totalValue = TotalValue;
		OSBmgFKRMLAkKgcCqkFjfxSLgcdlf6 = TotalValue;
		offsetValue = GzMdtbYJ9BfXtlPzt4F6JxzY3F / ScaleValue;
		E4RFl8uHaaTeb_T_hOiCm7jjltAj96GdE = _orF8xHpNB_PZeNb5lYoo4KX4iA5v8jXvT1 + YXN8njn63iYLblXewDRGGNc1b2DUxSUgx5;
		qXuBZ6qPW69tD1ommTpJ2mEzc = OWtgiXLakf0N1LOVM7;
		HYtT7LwNFENVHXHulo = OWtgiXLakf0N1LOVM7;
	}


	public void AcmpDiz9UFGECebMSkNsC()
	{


		// Yields 1 for any nonzero AclW and 0 otherwise.
		HYtT7LwNFENVHXHulo = AclW_aGmyd2tMnwUd5_TzcrK7 != 0 ? AclW_aGmyd2tMnwUd5_TzcrK7 / AclW_aGmyd2tMnwUd5_TzcrK7 : 0;
		VfNzj_KTabtCrAlvMo54ynC6QvusliS = wzvRTFefQ7dqgGLY61kqSZmhUHKYBi9dKubOcmJU / Dl9oKi8R13HVSYNE8MmJ2UDEuR;



		gCmwd_l2n2WHGdnR1co1_zXNsNEvX6SEj = totalValue;
		OSBmgFKRMLAkKgcCqkFjfxSLgcdlf6 = totalValue;
		deltaValue = divisorValue - divisorValue;
		if (ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi || secondaryFlag)
		{
			secondaryFlag = !secondaryFlag;
		}


		// gCmwd_ was just set to totalValue; the old b4F4 is subtracted before b4F4 is replaced by
		// twice totalValue.
		gCmwd_l2n2WHGdnR1co1_zXNsNEvX6SEj = gCmwd_l2n2WHGdnR1co1_zXNsNEvX6SEj - b4F4gjMbTcnE_iZLcPnEjGW3e1;
		b4F4gjMbTcnE_iZLcPnEjGW3e1 = totalValue + totalValue;
		wzvRTFefQ7dqgGLY61kqSZmhUHKYBi9dKubOcmJU = 7456f;
		factorValue = 8575f;
		GzMdtbYJ9BfXtlPzt4F6JxzY3F = 4318f;



		// TotalValue ends at 5080.
		TotalValue = 6585d;
		TotalValue = 1011d;
		TotalValue = 5080d;
		ratioValue = ratioValue;
		OSBmgFKRMLAkKgcCqkFjfxSLgcdlf6 = ratioValue;
	}


	public void b1FO9AlDCLdFcOO3lQDxGfV9PslKWmD()
	{



		divisorValue = factorValue - GzMdtbYJ9BfXtlPzt4F6JxzY3F;
		r2rhu02ay2Jc2gGhHsp_06IB = VfNzj_KTabtCrAlvMo54ynC6QvusliS;
		wzvRTFefQ7dqgGLY61kqSZmhUHKYBi9dKubOcmJU = VfNzj_KTabtCrAlvMo54ynC6QvusliS;
		OSBmgFKRMLAkKgcCqkFjfxSLgcdlf6 = TotalValue + gCmwd_l2n2WHGdnR1co1_zXNsNEvX6SEj;
		// Example: with WByrgo false and secondaryFlag and ghUui true, primaryFlag goes true and
		// then false, and the second if leaves it false.
		primaryFlag = WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E || secondaryFlag;
		if (ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi && secondaryFlag)
		{
			primaryFlag = !primaryFlag;
		}
		totalValue = ratioValue;
		totalValue = ratioValue;

		secondaryFlag = WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E || ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi;
		if (primaryFlag && secondaryFlag)
		{
			primaryFlag = !primaryFlag;
		}
		factorValue = weightValue / offsetValue;

		// totalValue was set to the old ratioValue, so this divides that old ratio by
		// Cr20IJmYW3iGdJfgNp.
		ratioValue = totalValue / gCmwd_l2n2WHGdnR1co1_zXNsNEvX6SEj;
	}


	public void dUTWk78Gb0SdbulCZk53CB3romc()
	{


		r2rhu02ay2Jc2gGhHsp_06IB = scaleValue / scaleValue;
		// Appends the text to itself through the wrapper: "ab" becomes "abab".
		LabelText = labelText + LabelText;
		nWIFN8nw8lYh4E5LeThjwe42vaVAtDJl = 24433;
		// From here on, the loops driven by baseCount run 36826 passes.
		baseCount = 36826;
		qXuBZ6qPW69tD1ommTpJ2mEzc = 94587;
		IwDCwhmL0a8YyZUDx0bO = string.Format(combinedText, formatText);
		offsetValue = r2rhu02ay2Jc2gGhHsp_06IB + deltaValue;
		bufferText = string.Format(IwDCwhmL0a8YyZUDx0bO, IwDCwhmL0a8YyZUDx0bO);


		ratioValue = ratioValue * OSBmgFKRMLAkKgcCqkFjfxSLgcdlf6;
		IIiIyOv6RFbLlnYFHN = xwAE8cYOCMki64i0hXp4AUj_xIdGizfru;
		W4juK13XedUl7H = xwAE8cYOCMki64i0hXp4AUj_xIdGizfru;

		// Both public flags end equal to secondaryFlag.
		ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi = secondaryFlag && secondaryFlag;
		WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E = ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi && secondaryFlag;
	}


	public void C3WCmdo0d2y()
	{


		_orF8xHpNB_PZeNb5lYoo4KX4iA5v8jXvT1 = azqd_ZwqQB + baseCount;
		weightValue = Dl9oKi8R13HVSYNE8MmJ2UDEuR + GzMdtbYJ9BfXtlPzt4F6JxzY3F;
		LabelText = combinedText + LabelText;
		if (primaryFlag)
		{
			WByrgoZ_R0obIy3Hpi5zZJg7eCmumo35E = !ghUui5ZTmMrqTSRHsmRvuXlTMbY_Ifsi;
		}
		// Reads scaleValue before the next line replaces it with VfNzj_ minus divisorValue.
		GzMdtbYJ9BfXtlPzt4F6JxzY3F = scaleValue / factorValue;
		scaleValue = VfNzj_KTabtCrAlvMo54ynC6QvusliS - divisorValue;
		JiNy9EfqEwjVvCjieBFRtLQsejZV4mdu9KWq = w8cnQtHk26OuKl06UjTkJ0M9MGlqx2xM6ed != 0 ? E4RFl8uHaaTeb_T_hOiCm7jjltAj96GdE / w8cnQtHk26OuKl06UjTkJ0M9MGlqx2xM6ed : 0;

		for (int i = 0; i < EEOVUheWtvenOnN; i++)
		{
			ZceyTw61vevXNJfpSpgVTf5ehNxVw7W1Qmp3wA++;
			Hh3_rT3sGamHdwg4xDxAipT += ZceyTw61vevXNJfpSpgVTf5ehNxVw7W1Qmp3wA;
		}

		// 1 for a nonzero finite totalValue, and NaN for 0.
		gCmwd_l2n2WHGdnR1co1_zXNsNEvX6SEj = totalValue / totalValue;
		b4F4gjMbTcnE_iZLcPnEjGW3e1 = OSBmgFKRMLAkKgcCqkFjfxSLgcdlf6 * totalValue;
	}


	public void j4TBTXKxcCipupjAViV5MmQZ02HQqWtN0k2RayM4()
	{


		bufferText = string.Format(formatText, combinedText);
		argumentText = LabelText + labelText;
		ratioValue = ratioValue + gCmwd_l2n2WHGdnR1co1_zXNsNEvX6SEj;
		LabelText = string.Format(IwDCwhmL0a8YyZUDx0bO, labelText);



		// bufferText keeps this second result, with formatText as both format and argument.
		bufferText = string.Format(formatText, formatText);
		XR4yLYCpdjg2F = EEOVUheWtvenOnN;
		e27acUA_ll0vLmkTYTw6r8j8QpmSPK = EEOVUheWtvenOnN;
		deltaValue = factorValue;
		Dl9oKi8R13HVSYNE8MmJ2UDEuR = factorValue;
		_orF8xHpNB_PZeNb5lYoo4KX4iA5v8jXvT1 = xwAE8cYOCMki64i0hXp4AUj_xIdGizfru * LQd6uboBm_GQz2rCIrA1RzN;
		nWIFN8nw8lYh4E5LeThjwe42vaVAtDJl = O_yQSKYQYIHQkq1f;
		// baseCount takes O_yQ, which sets the loop counts of GWj0ZHccs7d9Mu5JZYT and
		// AicB8OFb3xKygHotBk3oQei6OGc2kQWGD for their next runs.
		baseCount = O_yQSKYQYIHQkq1f;


		weightValue = deltaValue / GzMdtbYJ9BfXtlPzt4F6JxzY3F;
	}



}
