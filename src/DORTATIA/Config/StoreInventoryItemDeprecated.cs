/*
 * Holds one store inventory entry and converts it to and from the Thrift wire format. Read walks
 * the incoming fields by numeric ID and skips unknown IDs or fields of an unexpected type. It
 * notes which of the seven required fields arrived and throws INVALID_DATA if any is absent. Write
 * always emits those seven. It emits the two optional ones, LocalizedDisplay and InlinePurchase,
 * only when their flags in __isset are set, and their property setters set those flags. ToString
 * applies the same optional-field test.
 */
namespace DORTATIA.Config
{
	/// <summary>
	/// Manual disable of resharper warnings due to Thrift generating warnings
	/// ReSharper disable RedundantCheckBeforeAssignment
	/// ReSharper disable RedundantAssignment
	/// ReSharper disable RedundantUsingDirective
	/// ReSharper disable RedundantNameQualifier
	/// ReSharper disable InconsistentNaming
	/// ReSharper disable CheckNamespace
	/// ReSharper disable UnusedVariable
	/// ReSharper disable SuggestUseVarKeywordEvident
	/// ReSharper disable BuiltInTypeReferenceStyle
	/// ReSharper disable AccessToModifiedClosure
	/// ReSharper disable NotAccessedVariable
	/// ReSharper disable JoinDeclarationAndInitializer
	/// ReSharper disable PartialTypeWithSinglePart
	/// ReSharper disable CheckNamespace
	/// </summary>
	using Thrift.Protocol;

	[System.Serializable]
	public class StoreInventoryItemDeprecated : TAbstractBase, TBase
	{
		/// <summary>
		/// Backing fields for the two optional properties, so their setters can mark __isset
		/// alongside the value.
		/// </summary>
		private string _localizedDisplay;
		private bool _inlinePurchase;

		public StoreInventoryItemDeprecated()
		{
		}

		/// <summary>
		/// Sets only the seven required fields, so both optional flags stay false and Write omits
		/// fields 4 and 10 until those properties are assigned.
		/// </summary>
		public StoreInventoryItemDeprecated(string storeId, OfferType offerType, string offerId, LocalizedString display, System.Collections.Generic.List<string> eventIds, EventPhases eventPhases, int displayOrder)
			: this()
		{
			this.StoreId = storeId;
			this.OfferType = offerType;
			this.OfferId = offerId;
			this.Display = display;
			this.EventIds = eventIds;
			this.EventPhases = eventPhases;
			this.DisplayOrder = displayOrder;
		}

		[DataMember(Index = 1)]
		public string StoreId { get; set; }

		[DataMember(Index = 2)]
		public OfferType OfferType { get; set; }

		[DataMember(Index = 3)]
		public string OfferId { get; set; }

		/// <summary>
		/// Optional field. Assigning even null sets the flag, but Write and ToString also require a
		/// non-null value before including it.
		/// </summary>
		[DataMember(Index = 4)]
		public string LocalizedDisplay
		{
			get
			{
				return _localizedDisplay;
			}
			set
			{
				__isset.localizedDisplay = true;
				this._localizedDisplay = value;
			}
		}

		/// <summary>
		/// Field ID 8 is written after displayOrder (7) in Write, so where this property sits among
		/// the others does not decide wire order.
		/// </summary>
		[DataMember(Index = 8)]
		public LocalizedString Display { get; set; }

		[DataMember(Index = 5)]
		public System.Collections.Generic.List<string> EventIds { get; set; }

		[DataMember(Index = 6)]
		public EventPhases EventPhases { get; set; }

		[DataMember(Index = 7)]
		public int DisplayOrder { get; set; }

		/// <summary>
		/// As a bool this value can never be null, so only the flag decides output. Left
		/// unassigned, field 10 is omitted, while an explicit false is sent.
		/// </summary>
		[DataMember(Index = 10)]
		public bool InlinePurchase
		{
			get
			{
				return _inlinePurchase;
			}
			set
			{
				__isset.inlinePurchase = true;
				this._inlinePurchase = value;
			}
		}

		/// <summary>
		/// Public flags filled by the optional setters. Clearing one directly hides that field from
		/// Write and ToString without changing the stored value.
		/// </summary>
		public Isset __isset;
		[System.Serializable]
		public struct Isset
		{
			public bool localizedDisplay;
			public bool inlinePurchase;
		}

		public void Read(TProtocol iprot)
		{
			// Local flags for the required fields live only for this call and are not kept on the
			// instance.
			bool isset_storeId = false;
			bool isset_offerType = false;
			bool isset_offerId = false;
			bool isset_display = false;
			bool isset_eventIds = false;
			bool isset_eventPhases = false;
			bool isset_displayOrder = false;
			iprot.ReadStructBegin();
			while (true)
			{
				TField field = iprot.ReadFieldBegin();
				// A Stop marker ends the struct, and Write emits it last so this loop terminates.
				if (field.Type == TType.Stop)
				{ 
					break;
				}
				switch (field.ID)
				{
					case 1:
						// A type mismatch skips the field instead of failing. A required field
						// sent with the wrong type therefore stays unset and triggers the
						// exception after the loop.
						if (field.Type == TType.String) {
							StoreId = iprot.ReadString();
							isset_storeId = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							OfferType = (OfferType)iprot.ReadI32();
							isset_offerType = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.String) {
							OfferId = iprot.ReadString();
							isset_offerId = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.String) {
							// No local flag is kept here because the field is optional. The setter
							// marks __isset instead.
							LocalizedDisplay = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == TType.Struct) {
							// A new LocalizedString is built for each occurrence, so if field 8
							// appears twice the later value replaces the earlier one.
							Display = new LocalizedString();
							Display.Read(iprot);
							isset_display = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.List) {
							{
								// The list is replaced rather than appended to. A header with
								// Count 3 reads exactly three strings, and a repeated field 5
								// keeps only its last list.
								EventIds = new System.Collections.Generic.List<string>();
								TList _list115 = iprot.ReadListBegin();
								for( int _i116 = 0; _i116 < _list115.Count; ++_i116)
								{
									string _elem117;
									_elem117 = iprot.ReadString();
									EventIds.Add(_elem117);
								}
								iprot.ReadListEnd();
							}
							isset_eventIds = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.I32) {
							EventPhases = (EventPhases)iprot.ReadI32();
							isset_eventPhases = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == TType.I32) {
							DisplayOrder = iprot.ReadI32();
							isset_displayOrder = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 10:
						if (field.Type == TType.Bool) {
							InlinePurchase = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
			// These checks run only after the whole struct is consumed. When one throws, the
			// properties already read stay assigned on this object.
			if (!isset_storeId)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_offerType)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_offerId)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_display)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_eventIds)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_eventPhases)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_displayOrder)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("StoreInventoryItemDeprecated");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			field.Name = "storeId";
			field.Type = TType.String;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(StoreId);
			oprot.WriteFieldEnd();
			field.Name = "offerType";
			field.Type = TType.I32;
			field.ID = 2;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32((int)OfferType);
			oprot.WriteFieldEnd();
			field.Name = "offerId";
			field.Type = TType.String;
			field.ID = 3;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(OfferId);
			oprot.WriteFieldEnd();
			// Both the flag and a non-null value are needed, so a LocalizedDisplay set to null is
			// left out of the output.
			if (LocalizedDisplay != null && __isset.localizedDisplay) {
				field.Name = "localizedDisplay";
				field.Type = TType.String;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(LocalizedDisplay);
				oprot.WriteFieldEnd();
			}
			field.Name = "eventIds";
			field.Type = TType.List;
			field.ID = 5;
			oprot.WriteFieldBegin(field);
			{
				// The element count is written before the elements. A list of two ids writes count
				// 2, then two strings, matching what Read expects.
				oprot.WriteListBegin(new TList(TType.String, EventIds.Count));
				foreach (string _iter118 in EventIds)
				{
					oprot.WriteString(_iter118);
				}
				oprot.WriteListEnd();
			}
			oprot.WriteFieldEnd();
			field.Name = "eventPhases";
			field.Type = TType.I32;
			field.ID = 6;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32((int)EventPhases);
			oprot.WriteFieldEnd();
			field.Name = "displayOrder";
			field.Type = TType.I32;
			field.ID = 7;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(DisplayOrder);
			oprot.WriteFieldEnd();
			field.Name = "display";
			field.Type = TType.Struct;
			field.ID = 8;
			oprot.WriteFieldBegin(field);
			// Display writes its own nested struct between the field begin and end markers.
			Display.Write(oprot);
			oprot.WriteFieldEnd();
			if (__isset.inlinePurchase) {
				field.Name = "inlinePurchase";
				field.Type = TType.Bool;
				field.ID = 10;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(InlinePurchase);
				oprot.WriteFieldEnd();
			}
			// Writes the Stop marker that Read's loop waits for.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("StoreInventoryItemDeprecated(");
			__sb.Append(", StoreId: ");
			__sb.Append(StoreId);
			__sb.Append(", OfferType: ");
			__sb.Append(OfferType);
			__sb.Append(", OfferId: ");
			__sb.Append(OfferId);
			if (LocalizedDisplay != null && __isset.localizedDisplay) {
				__sb.Append(", LocalizedDisplay: ");
				__sb.Append(LocalizedDisplay);
			}
			__sb.Append(", Display: ");
			// Prints "<null>" for a missing Display instead of calling ToString on it.
			__sb.Append((Display == null) ? "<null>" : Display.ToString());
			__sb.Append(", EventIds: ");
			__sb.Append(EventIds);
			__sb.Append(", EventPhases: ");
			__sb.Append(EventPhases);
			__sb.Append(", DisplayOrder: ");
			__sb.Append(DisplayOrder);
			// Like Write, this tests only the flag, since a bool has no null state.
			if (__isset.inlinePurchase) {
				__sb.Append(", InlinePurchase: ");
				__sb.Append(InlinePurchase);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}

}
