/*
 * Converts acknowledgement data between AcknowledgementModel, the ZenlaNexAcknowledgement entity,
 * and the AckHeader and PurchaseOrder inputs. ToNewEntity builds a new entity by passing it
 * through UpdateEntity, so the model-to-entity field copy is written only once. ToModel copies
 * every field back, including ZenlaNexAckId. The two header converters fill a model that can then
 * go through ToNewEntity. Each method returns null for a null source, except UpdateEntity, which
 * returns the entity unchanged.
 */
using Axis.Shared.Common.Helpers;
using TALLARIO.DataLayer;
using AxisBusinessService.Model.ZenlaNex;
using OrderImporter;

namespace AxisBusinessService.Implementation.Translators
{
	public static class AcknowledgementTranslator
	{

		public static TALLARIO.DataLayer.ZenlaNexAcknowledgement ToNewEntity(this AcknowledgementModel model)
		{
			// Because UpdateEntity skips ZenlaNexAckId, the new entity's id is not taken from the
			// model.
			return model != null ? new TALLARIO.DataLayer.ZenlaNexAcknowledgement().UpdateEntity(model) : null;
		}

		public static AcknowledgementModel ToModel(this ZenlaNexAcknowledgement entity)
		{
			if (entity == null) return null;
			return new AcknowledgementModel
			{
				ZenlaNexAckId = entity.ZenlaNexAckId,
				PurchaseOrderNumber = entity.PurchaseOrderNumber,
				AccountId = entity.AccountId,
				FenveNorOrderNumber = entity.FenveNorOrderNumber,
				ConfirmationId = entity.ConfirmationId,
				OrderPlacedDate = entity.OrderPlacedDate,
				ShipToID = entity.ShipToID,
				TotalOrderAmount = entity.TotalOrderAmount,
				OrderType = entity.OrderType,
				Imported = entity.Imported,
                MergedPurchaseOrderNumber = entity.MergedPurchaseOrderNumber
			};
		}

		public static ZenlaNexAcknowledgement UpdateEntity(this ZenlaNexAcknowledgement entity, AcknowledgementModel model)
		{
			// A null model leaves the entity unchanged; ZenlaNexAckId is never overwritten.
			if (model == null) return entity;

			entity.PurchaseOrderNumber = model.PurchaseOrderNumber;
			entity.AccountId = model.AccountId;
			entity.FenveNorOrderNumber = model.FenveNorOrderNumber;
			entity.ConfirmationId = model.ConfirmationId;
			entity.OrderPlacedDate = model.OrderPlacedDate;
			entity.ShipToID = model.ShipToID;
			entity.TotalOrderAmount = model.TotalOrderAmount;
			entity.OrderType = model.OrderType;
			entity.Imported = model.Imported;
            entity.MergedPurchaseOrderNumber = model.MergedPurchaseOrderNumber; 
			return entity;
		}

		public static AcknowledgementModel AckHeaderToModel(this AckHeader ackHeader)
		{
			if( ackHeader == null ) return null; 

			var model = new AcknowledgementModel(); 
			model.PurchaseOrderNumber = ackHeader.PONumber; 
			model.AccountId = ackHeader.acsAcctID;
			model.FenveNorOrderNumber = ackHeader.acsOrder.ToString();
			model.ConfirmationId = ackHeader.confID;
			// A missing orderPlaced leaves OrderPlacedDate null; only a present value is converted
			// through DateUtilities.IntToDate.
			model.OrderPlacedDate = ackHeader.orderPlaced == null ? null : DateUtilities.IntToDate(ackHeader.orderPlaced.Value); 
			model.ShipToID = ackHeader.shipToId;
			model.TotalOrderAmount = (decimal)ackHeader.totOrdAmt;
			// Every model built from an AckHeader gets the fixed order type "CL".
			// PoMergeToAckModel sets an empty order type instead.
			model.OrderType = "CL";
            // An empty string, not null, is stored for the merged purchase order number when the
            // model comes from a header.
            model.MergedPurchaseOrderNumber = string.Empty; 

			return model; 
		}

        /// <summary>
        /// Only PurchaseOrderNumber and the merged number carry input data. The string fields are
        /// empty, the amount is 0, and OrderPlacedDate is the local time of the call.
        /// </summary>
        public static AcknowledgementModel PoMergeToAckModel(this PurchaseOrder purchaseOrder, string mergedPurchaseOrderNumber)
		{
			if( purchaseOrder == null ) return null;
			return new AcknowledgementModel
					{
						PurchaseOrderNumber = purchaseOrder.PurchaseOrderNumber,
						AccountId = System.String.Empty,
						FenveNorOrderNumber = System.String.Empty,
						ConfirmationId = System.String.Empty,
						OrderPlacedDate = System.DateTime.Now,
						ShipToID = System.String.Empty,
						TotalOrderAmount = 0.0m,
						OrderType = "", 
                        MergedPurchaseOrderNumber = mergedPurchaseOrderNumber
					};
		}
	}
}
