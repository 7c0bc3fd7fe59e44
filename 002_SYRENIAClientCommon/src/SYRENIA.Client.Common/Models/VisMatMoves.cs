/*
 * Holds one movement line as a sqlite-net row with an auto-incremented int key, plus a Guid column
 * named like VisInvoiceInfo's key. Like that class, it stores every value as assigned and derives
 * nothing, so the caller keeps quantities, prices, totals and tax consistent, and each property
 * maps to a column of its own name.
 */
using SQLite;
using System;

namespace SYRENIA.Client.Common.Models
{
	public class VisMatMoves
	{

		/// <summary>
		/// sqlite-net lets SQLite assign this on insert and writes the new value back to the
		/// object, so it is 0 on an instance that has not been inserted.
		/// </summary>
		[PrimaryKey, AutoIncrement]
		public int ID { get; set; }

		/// <summary>
		/// It has no initializer and no key attribute, so it holds the default Guid until assigned
		/// and may repeat across many rows; this class does not link it to any invoice.
		/// </summary>
		public Guid GetGUID { get; set; }
		public int GetMAcc1 { get; set; }
		public int GetMAcc2 { get; set; }
		public int GetMAcc3 { get; set; }
		public int GetMAcc4 { get; set; }
		public int GetMAcc5 { get; set; }
		public int GetMAcc6 { get; set; }
		public int GetVID { get; set; }
		public int GetMID { get; set; }
		public int GetIID { get; set; }
		public int GetItype { get; set; }
		public string GetINum { get; set; }
		public int GetWID { get; set; }
		public int GetAID { get; set; }
		public string GetVdate { get; set; }
		public int GetUID { get; set; }
		public string GetBook { get; set; }
		/// <summary>
		/// GetQuant, GetPrice and GetTotal are independent: a quantity of 3 at a price of 5 leaves
		/// GetTotal at 0 until 15 is assigned.
		/// </summary>
		public double GetQuant { get; set; }
		public double GetPrice { get; set; }
		public double GetLPrice { get; set; }
		public double GetMPrice { get; set; }
		public int GetOrderID { get; set; }
		public int GetProjId { get; set; }
		public int GetProjID1 { get; set; }
		public double GetProfit { get; set; }
		public int GetUnit { get; set; }
		public double GetCu { get; set; }

		public string GetDoc { get; set; } = null;

		/// <summary>
		/// Text, whereas GetExpDate2 and GetOrderDate further down are int, so the two cannot be
		/// compared without conversion.
		/// </summary>
		public string GetExpDate { get; set; } = null;



		public int GetOrd { get; set; }
		public double GetRate { get; set; }
		public double GetDis { get; set; }
		public int GetMode { get; set; }
		public int GetTaxID { get; set; }
		public double GetTaxTotal { get; set; }
		public double GetTaxRate { get; set; }

		public double GetWeight { get; set; }
		public double GetWeightPrice { get; set; }
		public double GetWidth { get; set; }
		public double GetLength { get; set; }
		public double GetHeight { get; set; }
		public double GetVolume { get; set; }

		public int GetOpt1 { get; set; }

		public int GetOpt2 { get; set; }

		public int GetLic { get; set; }

		public string GetNote { get; set; } = null;

		public string GetTag { get; set; } = null;

		public double GetCh { get; set; }
		public double GetTot { get; set; }
		public int GetAIDpurchase { get; set; }
		public int GetAIDpurchRet { get; set; }
		public int GetAIDsale { get; set; }
		public int GetAIDsaleRet { get; set; }
		public int GetAIDinv { get; set; }
		public int GetAIDCost { get; set; }
		public int GetAID1 { get; set; }
		public int GetAid2 { get; set; }

		/// <summary>
		/// GetIsOk and GetIsDelete are ints and take any integer; nothing here restricts them to 0
		/// and 1.
		/// </summary>
		public int GetIsOk { get; set; }
		public int GetIsDelete { get; set; }
		public double GetPrice2 { get; set; }
		public double GetPrice3 { get; set; }
		public double GetLread { get; set; }
		public double GetCread { get; set; }
		public int GetcOpt2 { get; set; }
		public double GetAddPcent { get; set; }
		public double GetDisPcent { get; set; }
		public double GetAddtot { get; set; }
		public double GetDistot { get; set; }
		public double GetMax { get; set; }
		public double GetMin { get; set; }
		public double GetCPrice { get; set; }
		public double GetLCprice { get; set; }
		public double GetPrice1 { get; set; }

		public int GetMatGrp { get; set; }

		public int GetSupID { get; set; }

		public int GetDesId { get; set; }

		public string GetTect { get; set; } = null;

		public double GetDesPrice { get; set; }

		public string GetFPrnt { get; set; } = null;

		public int GetIIgnore { get; set; }

		public int GetPropOpt3 { get; set; }

		public int GetPropOpt4 { get; set; }

		public int GetPropOpt5 { get; set; }

		public int GetcAid { get; set; }

		public int GetExpDate2 { get; set; }

		public int GetOrderDate { get; set; }

		public int GetRDNote { get; set; }

		public int GetOrderOrd { get; set; }

		public string GetSubCode { get; set; } = null;

		public int GetPlan { get; set; }

		public string GetInvRentFDate { get; set; } = null;

		/// <summary>
		/// Unlike GetInvRentFDate, this has no explicit null initializer, which makes no difference
		/// because a string property defaults to null anyway.
		/// </summary>
		public string GetInvRentTDate { get; set; }
		public int GetMatAcc { get; set; }

		/// <summary>
		/// An int here, while VisInvoiceInfo.GetMyNum is a double.
		/// </summary>
		public int GetMyNum { get; set; }
		public int GetSubCodeID { get; set; }
		public double GetSalePrice { get; set; }
		public double GetSalePrice2 { get; set; }
		public int GetMatKind { get; set; }
		public int GetAcc2 { get; set; }
		public double GetVol2 { get; set; }
		public double GetPer2 { get; set; }


		public int GetAcc3 { get; set; }
		public double GetVol3 { get; set; }
		public double GetPer3 { get; set; }




		/// <summary>
		/// The name, code and unit text members from here on are columns of the line row, so they
		/// are saved with it rather than looked up by this class.
		/// </summary>
		public string GetANa { get; set; } = null;

		public string GetENa { get; set; } = null;

		public string GetNum { get; set; } = null;

		public string GetCode { get; set; } = null;

		public string GetLoc { get; set; } = null;

		public string GetUANa { get; set; } = null;

		public string GetUENa { get; set; } = null;

		public string GetUANa2 { get; set; } = null;

		public string GetUENa2 { get; set; } = null;

		public string GetUANa3 { get; set; } = null;

		public string GetUENa3 { get; set; } = null;




		public string GetDesc { get; set; } = null;
		public double GetExp1 { get; set; }

		public double GetExp2 { get; set; }

		public double GetExp3 { get; set; }

		public double GetExp4 { get; set; }
		public int GetVidIn { get; set; }
		public int GetVidOut { get; set; }
		public string GetVIDcode { get; set; } = null;

		public int GetColorID { get; set; }
		public int GetSizeID { get; set; }

		public double GetMatBalance { get; set; }
		public double GetPrice01 { get; set; }
		public double GetPrice02 { get; set; }
		public double GetPrice03 { get; set; }
		public double GetPrice04 { get; set; }
		public string GetSuppCode { get; set; } = null;

		public int GetPQ1 { get; set; }

		public int GetPQ2 { get; set; }

		public int GetPQ3 { get; set; }

		public string GetFoto { get; set; } = null;

		public double GetInsurancePer { get; set; }

		public double GetBonus { get; set; }

		public double GetDisLs2 { get; set; }

		public double GetDisLs3 { get; set; }




		public double GetPrz1 { get; set; }

		public double GetPrz2 { get; set; }

		public double GetPrz3 { get; set; }

		public double GetPrz4 { get; set; }

		public double GetTaxRateLn { get; set; }

		public double GetDis2 { get; set; }


		public int GetClassTax { get; set; }

		public int GetMatTax { get; set; }

		public int GetTermTax { get; set; }



		/// <summary>
		/// GetItemName and GetUnitName sit beside ItemName and UnitName further down as separate
		/// properties and columns; writing one pair leaves the other unchanged.
		/// </summary>
		public string GetItemName { get; set; } = null;

		public string GetUnitName { get; set; } = null;
		/// <summary>
		/// A stored value, not computed from GetQuant, GetPrice, GetDis or any tax member.
		/// </summary>
		public double GetTotal { get; set; }


		public string ItemName { get; set; } = null;

		public string UnitName { get; set; } = null;

		/// <summary>
		/// Only a stored bool; no price or tax member in this class reads it.
		/// </summary>
		public bool PriceIncludeTax { get; set; }

		public int GetMatClass { get; set; }



		/// <summary>
		/// ItemQtyGift, GiftQuantity and ItemGiftForQty are three independent doubles; none is
		/// derived from the others or from GetQuant.
		/// </summary>
		public double ItemQtyGift { get; set; }

		public double GiftQuantity { get; set; }

		public double ItemGiftForQty { get; set; }

		/// <summary>
		/// Separate from ItemName and GetItemName; nothing combines them into this value.
		/// </summary>
		public string ItemFullName { get; set; } = null;
	}
}
