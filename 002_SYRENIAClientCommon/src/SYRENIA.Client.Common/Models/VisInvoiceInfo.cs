/*
 * Holds one invoice header as a sqlite-net row, keyed by a Guid created on construction, with its
 * line items attached in memory through Details. Every other member is a plain auto-property
 * mapped to a column of the same name, so renaming one changes the column it reads and writes. No
 * member computes or checks another: totals, counts, tax figures and flags are stored exactly as
 * assigned, and the caller must keep them in step with the lines.
 */
using SQLite;
using System;
using System.Collections.Generic;

namespace SYRENIA.Client.Common.Models
{
	public class VisInvoiceInfo
	{
		public int GetIID { get; set; }



		/// <summary>
		/// Marked Ignore, so sqlite-net neither creates a column for this list nor saves or loads
		/// it with the invoice; the lines have to be stored as VisMatMoves rows in their own right.
		/// With no initializer, it is null on a new or freshly loaded invoice until something
		/// assigns it.
		/// </summary>
		[Ignore]
		public List<VisMatMoves> Details { get; set; }




		/// <summary>
		/// These six numbered int slots follow the same pattern as GetMAcc1 to GetMAcc6 in
		/// VisMatMoves and MatAcc1 to MatAcc6 in VisPropInvoiceList; nothing here copies values
		/// between them.
		/// </summary>
		public int GetMatAcc1 { get; set; }
		public int GetMatAcc2 { get; set; }
		public int GetMatAcc3 { get; set; }
		public int GetMatAcc4 { get; set; }
		public int GetMatAcc5 { get; set; }
		public int GetMatAcc6 { get; set; }
		public int GetTp { get; set; }
		public string GetINum { get; set; }
		public int GetPubNum { get; set; }
		public string GetIDoc { get; set; }
		/// <summary>
		/// The invoice's only DateTime member, which defaults to DateTime.MinValue; the date-like
		/// members further down are plain strings with no parsing.
		/// </summary>
		public DateTime GetIDate { get; set; }
		public int GetIType { get; set; }
		/// <summary>
		/// Stored as given and not derived from Details; for example, lines whose GetTotal values
		/// add up to 150 leave this at 0 until a caller writes 150 here.
		/// </summary>
		public double GetTotal { get; set; }


		public double GetLTotal { get; set; }
		public double GetMTotal { get; set; }
		public int GetCID { get; set; }
		public int GetGID { get; set; }
		public double GetDis { get; set; }
		/// <summary>
		/// GetIsDel and GetIsPost are bool, while GetIsClose further down is int, so code that
		/// copies flags between them must convert.
		/// </summary>
		public bool GetIsDel { get; set; }
		public bool GetIsPost { get; set; }
		public string GetNote { get; set; }
		public string GetTag { get; set; }
		public double GetCValue { get; set; }
		public string GetBook { get; set; }
		public int GetDebt { get; set; }
		public int GetCredit { get; set; }
		public int GetAccDis { get; set; }
		public double GetTotDis { get; set; }
		public double GetTotDis2 { get; set; }
		public int GetGNo { get; set; }
		public int GetLic { get; set; }
		/// <summary>
		/// Declared double here, although VisMatMoves, VisOrdersInfo and VisInvoiceCheckPartsInfo
		/// declare GetMyNum as int, so assigning from this one to theirs needs an explicit cast
		/// that drops any fraction.
		/// </summary>
		public double GetMyNum { get; set; }
		public int GetHowBill { get; set; }
		public double GetMatTotal { get; set; }
		/// <summary>
		/// Kept apart from Details, so it can differ from Details.Count unless the caller updates
		/// both.
		/// </summary>
		public int GetMatCnt { get; set; }
		public double GetRate { get; set; }
		public double GetProfit { get; set; }
		public double GetPayment { get; set; }
		public int GetSnd { get; set; }
		public int GetOrderID { get; set; }
		public int GetDRNoteID { get; set; }
		public string GetDueDate { get; set; } = null;

		public int GetTaxID { get; set; }
		/// <summary>
		/// The tax members are independent stored values: setting GetTaxRate to 0.15 leaves
		/// GetTaxTotal unchanged, so a caller must compute and assign both.
		/// </summary>
		public double GetTaxTotal { get; set; }
		public double GetTaxRate { get; set; }
		public double GetTaxLtotal { get; set; }
		public double GetTaxMtotal { get; set; }
		public int GetTax { get; set; }
		public int GetProjId { get; set; }




		public string GetOfficeOrder { get; set; } = null;

		public string GetDateOrder { get; set; } = null;

		public double GetCostOrder { get; set; }
		public string GetNumOrder { get; set; } = null;

		public string GetLocOrder { get; set; } = null;




		/// <summary>
		/// The GetCS-prefixed members are columns of this row like the rest, so whatever they hold
		/// is saved and loaded with the invoice rather than looked up from another table by this
		/// class.
		/// </summary>
		public string GetCSName { get; set; } = null;

		public int GetCSID { get; set; }
		public int GetCSAID { get; set; }
		public string GetCSAddress { get; set; } = null;

		public string GetCSEmail { get; set; } = null;

		public string GetCSPhone1 { get; set; } = null;

		public string GetCSPhone2 { get; set; } = null;

		public string GetCSFax { get; set; } = null;



		public string GetSName { get; set; } = null;

		public string GetDName { get; set; } = null;



		public int GetOpt { get; set; }




		public string GetCard { get; set; } = null;

		public int GetPropID { get; set; }
		public int GetPropAccDC { get; set; }
		public string GetUserInvName { get; set; } = null;






		public int GetPrintCnt { get; set; }
		public int GetEditCnt { get; set; }

		public int GetIsClose { get; set; }
		public int GetBranchID { get; set; }
		public double GetSalePrice { get; set; }
		public string GetC_Time { get; set; } = null;

		public int GetNoEntry { get; set; }
		public int GetDelegateID { get; set; }
		public int GetSPointID { get; set; }

		/// <summary>
		/// The GetSP-prefixed block from here through GetSPret2 is one group of columns; GetSPPaid1
		/// to GetSPPaid3 and GetSPPaid21 to GetSPPaid23 are separate numbers, and no sum of them is
		/// kept.
		/// </summary>
		public int GetSPid { get; set; }

		public string GetSPno { get; set; } = null;

		public string GetSPbook { get; set; } = null;

		public string GetSPdate { get; set; } = null;

		public int GetSPUid { get; set; }

		public string GetSPUna { get; set; } = null;

		public string GetSPrecDate { get; set; } = null;

		public double GetSPpaid { get; set; }
		public string GetSPcomp { get; set; } = null;

		public int GetSPtype { get; set; }

		public string GetSPcardNum { get; set; } = null;

		public int GetSPprintCnt { get; set; }
		public int GetSPeditCnt { get; set; }


		public bool GetSPwithSalePoint { get; set; }
		public double GetSPpaidRet { get; set; }

		public double GetSPPaid1 { get; set; }

		public double GetSPPaid2 { get; set; }

		public double GetSPPaid3 { get; set; }

		public double GetSPPaid21 { get; set; }

		public double GetSPPaid22 { get; set; }

		public double GetSPPaid23 { get; set; }



		public int GetSPcid1 { get; set; }

		public int GetSPcid2 { get; set; }

		public double GetSPcv1 { get; set; }

		public double GetSPcv2 { get; set; }

		public double GetSPret1 { get; set; }

		public double GetSPret2 { get; set; }












		public string GetBrand { get; set; } = null;

		public string GetSeason { get; set; } = null;

		public string GetDept { get; set; } = null;

		public string GetOrd { get; set; } = null;

		public string GetGoods { get; set; } = null;

		/// <summary>
		/// Percentages and amounts are independent: a GetDisPcent of 10 on a GetTotal of 200 does
		/// not set GetDistot to 20, so the caller must write it.
		/// </summary>
		public double GetAddPcent { get; set; }
		public double GetDisPcent { get; set; }
		public double GetAddtot { get; set; }
		public double GetDistot { get; set; }
		public double GetDistot2 { get; set; }
		public double GetPc1 { get; set; }
		public double GetPc2 { get; set; }

		public double GetComPcent { get; set; }

		public double GetComTot { get; set; }

		public double GetAddVal { get; set; }

		public int GetAIDcomp { get; set; }

		public int GetAIDsuq { get; set; }

		public double GetPComp { get; set; }

		public double GetPSuq { get; set; }

		public double GetVComp { get; set; }

		public double GetVSuq { get; set; }
		public int GetPropOpt { get; set; }

		public int GetRetInv_ID { get; set; }

		public int GetCntRows { get; set; }

		public bool GetSty { get; set; }
		public string GetUna { get; set; } = null;

		public string GetCmp { get; set; } = null;

		public int GetAmd { get; set; }
		public string GetApn { get; set; } = null;

		public int GetFUserID { get; set; }
		public int GetTUserID { get; set; }
		public int GetDState { get; set; }
		public string GetDrem { get; set; } = null;

		/// <summary>
		/// The GetPOS_ amounts are separate stored values, and their sum is not checked against
		/// GetTotal or GetPayment.
		/// </summary>
		public double GetPOS_Payment { get; set; }
		public double GetPOS_Returned { get; set; }
		public double GetPOS_Visa { get; set; }
		public double GetPOS_Banks { get; set; }
		public int GetSubNum { get; set; }
		public double GetPOS_Bonus { get; set; }
		public int GetInsuranceID { get; set; }
		public double GetInsuranceDis { get; set; }
		public string GetInsuranceTXT { get; set; } = null;

		public string GetInsuranceCompany { get; set; } = null;



		/// <summary>
		/// The GetInv-prefixed block repeats several header values under other names, such as
		/// GetInvCID beside GetCID and GetInvTaxID beside GetTaxID; each pair is two distinct
		/// columns that nothing keeps equal, and GetInvCostOrder is a string where GetCostOrder is
		/// a double.
		/// </summary>
		public double GetInvMtot { get; set; }
		public int GetInvCID { get; set; }
		public string GetInvNum { get; set; } = null;

		public string GetInvDoc { get; set; } = null;

		public string GetInvRm { get; set; } = null;

		public double GetInvCv { get; set; }
		public double GetInvCv_Main { get; set; }
		public string GetInvBook { get; set; } = null;

		public int GetInvMyNum { get; set; }
		public string GetInvDName { get; set; } = null;

		public string GetInvSName { get; set; } = null;

		public string GetInvDue { get; set; } = null;

		public string GetInvAName { get; set; } = null;

		public int GetInvHowID { get; set; }
		public double GetInvTot { get; set; }
		public int GetInvTaxID { get; set; }
		public string GetInvOfficeOrder { get; set; } = null;

		public string GetInvCostOrder { get; set; } = null;

		public string GetInvNumOrder { get; set; } = null;

		public string GetInvLocOrder { get; set; } = null;

		public string GetInvDateOrder { get; set; } = null;

		public string GetInvDt { get; set; } = null;

		public int GetInvProjID { get; set; }
		public double GetInvProfit { get; set; }
		public int GetInvPropOpt { get; set; }
		public int GetInvPropOpt2 { get; set; }
		public int GetInvPropOpt3 { get; set; }
		public int GetInvPropOpt4 { get; set; }
		public int GetInvPropOpt5 { get; set; }
		public int GetInvDebt { get; set; }
		public int GetInvCredit { get; set; }


		public int GetAIDVisa { get; set; }
		public int GetAIDBank { get; set; }
		public double GetLvisa { get; set; }
		public double GetLbank { get; set; }





		public int GetIsInOut { get; set; }
		public int GetNewPrice { get; set; }
		public double GetNetTot { get; set; }
		public double GetTotTax { get; set; }

		public int GetTpRet { get; set; }
		public double GetcBonus { get; set; }
		public double GetrBonus { get; set; }
		public double GetrBonus2 { get; set; }
		public int GetSessionID { get; set; }






		public string GetCSTaxNum { get; set; } = null;


		public string GetApiCode { get; set; } = null;

		public string GetApiNumber { get; set; } = null;



		/// <summary>
		/// Primary key, set to a fresh Guid by the initializer whenever an instance is constructed;
		/// when sqlite-net loads a row, the stored key replaces it. Inserting two instances with
		/// the same Guid violates the key, so a copied invoice needs a new value before insert.
		/// </summary>
		[PrimaryKey]
		public Guid GetGUID { get; set; } = Guid.NewGuid();
	}
}
