/*
 * Holds one store card offer loaded from config, reads and writes it with a Thrift protocol, and
 * works out how many of it the player can still buy. Read fills the properties from the wire and
 * rejects data that lacks any required field. Write emits the required fields every time and the
 * five optional ones only when their flag in __isset is set. At runtime, AddStoreMembership
 * records the stores that list the offer and decides CanBeRestocked. AvailableInventory combines
 * that with the player's purchase counts from ProfileManager, and AffordableInventory further caps
 * it by the player's currency. Setup clears CanBeRestocked, so it has to run before the
 * AddStoreMembership calls or it undoes them.
 */
using System;
using System.Text;
using UnityEngine;
using System.Collections.Generic;
using Thrift.Protocol;

/// <summary>
/// Represents a card the store is offering.
/// </summary>
namespace DORTATIA.Config {
	[Serializable]
	public class CardOffer : IConfigSetup, TAbstractBase, TBase {
		/// <summary>
		/// Backing fields for the five optional config values; each setter also raises the matching
		/// flag in __isset.
		/// </summary>
		private string _localizedName;
		private string _localizedDescription;
		private bool _displayRewardsReceived;
		private int _unlockVipLevel;
		private int _hideVipLevel;

		/// <summary>
		/// Records which optional fields were assigned. A default Isset has every flag false, and
		/// Write and ToString read these flags to decide what to include.
		/// </summary>
		public Isset __isset;

		/// <summary>
		/// Holds the stores that this card offer is in.
		/// </summary>
		HashSet<Store> stores = new HashSet<Store>();

		/// <summary>
		/// Leaves every property at its default and every optional flag false; Read can then
		/// populate the instance field by field.
		/// </summary>
		public CardOffer() {
		}

		/// <summary>
		/// Assigns only the required fields. LocalizedName, LocalizedDescription,
		/// DisplayRewardsReceived, UnlockVipLevel and HideVipLevel are not touched, so their flags
		/// stay false and Write omits them.
		/// </summary>
		public CardOffer(string cardOfferId, string currencyId, int currencyCost, string unlockCardOfferId, int maxInventory, int displayOrder, bool doesNotRestock, LocalizedString name, LocalizedString description, int showRank, int hideRank, LootItemType productType, string productId, int productAmount, string iapProductId) : this() {
			CardOfferId = cardOfferId;
			CurrencyId = currencyId;
			CurrencyCost = currencyCost;
			UnlockCardOfferId = unlockCardOfferId;
			MaxInventory = maxInventory;
			DisplayOrder = displayOrder;
			DoesNotRestock = doesNotRestock;
			Name = name;
			Description = description;
			ShowRank = showRank;
			HideRank = hideRank;
			ProductType = productType;
			ProductId = productId;
			ProductAmount = productAmount;
			IapProductId = iapProductId;
		}
		
		/// <summary>
		/// Gets a value indicating whether this card offer ever be restocked.
		/// </summary>
		/// <value><c>true</c> if this instance can be restocked; otherwise, <c>false</c>.</value>
		public bool CanBeRestocked { get; private set; }
		
		/// <summary>
		/// Gets a value indicating whether this card offer has just been restocked.
		/// </summary>
		/// <value><c>true</c> if this card offer has been restocked; otherwise, <c>false</c>.</value>
		public bool HasBeenRestocked {
			// True only when the offer can restock and at least one store it belongs to reports a
			// restock; with no stores recorded, or CanBeRestocked false, the result is false.
			get {
				bool restocked = false;
				if (CanBeRestocked) {
					foreach(Store store in stores) {
						if(store.HasBeenRestocked) {
							restocked = true;
							// One restocked store is enough, so the scan stops at the first hit.
							break;
						}
					}
				}
				return restocked;
			}
		}

		// Cached dictionary used to prevent null state checking

		private static Dictionary<string, int> nulldict = new Dictionary<string, int>();
		
		/// <summary>
		/// Gets a value indicating whether this card offer is purchased with an IAP or virtual currency.
		/// </summary>
		/// <value><c>true</c> if this instance is an IAP; otherwise, <c>false</c>.</value>
		public bool IsIAP {
			// A null or empty IapProductId means the offer is bought with virtual currency
			// instead.
			get { return !string.IsNullOrEmpty(IapProductId); }
		}
		
		/// <summary>
		/// Gets the number of cards in this card offer that the player can afford.
		/// </summary>
		/// <value>The affordable inventory of cards to sell.</value>
		public int AffordableInventory {
			// IAP offers are capped only by stock. Currency offers take the smaller of stock and
			// what the player's balance buys.
			get {
				if (IsIAP) {
					// Don't limit inventory check based on currency.
					return AvailableInventory;
				} else {
					// Integer division floors the count: a balance of 250 at cost 100 buys 2, so
					// with 5 in stock the result is 2. A cost of 0 counts as unlimited, leaving
					// stock as the only limit.
					if (!string.IsNullOrEmpty(CurrencyId)) {
						// Limit inventory amount to the amount of currency the player has.
						return (int)Math.Min(CurrencyCost == 0 ? int.MaxValue : ProfileManager.Player.Currencies[CurrencyId].Amount / CurrencyCost, AvailableInventory);
					}
				}
				
				// Reached only by a currency offer whose CurrencyId is null or empty, which is
				// treated as unaffordable.
				return 0;
			}
		}
		
		/// <summary>
		/// Gets the number of cards in this card offer that are avaliable.
		/// </summary>
		/// <value>The number of cards remaining.</value>
		public int AvailableInventory {
			// MaxInventory 0 means unlimited stock (int.MaxValue). After a restock the full
			// MaxInventory is available whatever was bought before. Otherwise the player's
			// purchase count for this offer is subtracted from MaxInventory.
			get { 
				int availablecount = 0;
				if (MaxInventory == 0) {
					availablecount = int.MaxValue;
				} else if (HasBeenRestocked) {
					availablecount = MaxInventory;
				} else {
					(ProfileManager.Player.CardOffersPurchased ?? nulldict).TryGetValue(CardOfferId, out availablecount);
					// When the player has no purchase dictionary, nulldict (always empty) stands
					// in, so TryGetValue leaves the count at 0 and the whole MaxInventory is
					// available. The floor at 0 covers over-purchase: with MaxInventory 3, 5
					// bought gives 0, and 1 bought gives 2.
					availablecount = Math.Max((MaxInventory - availablecount), 0);
				}
				
				return availablecount;
			}
		}
		
		/// <summary>
		/// Setups the store with other objects.
		/// </summary>
		/// <param name="data">Data.</param>
		public void Setup(Data data) {
			// The data argument is not used; the method only resets the restock flag that
			// AddStoreMembership later raises.
			CanBeRestocked = false;
		}
		
		/// <summary>
		/// Adds the store membership.
		/// </summary>
		/// <param name="data">Data object.</param>
		/// <param name="store">The store this card offer is in.</param>
		public void AddStoreMembership(Data data, Store store) {
			// Stores are kept in a HashSet, so adding the same store again keeps a single entry.
			stores.Add(store);
			
			// CanBeRestocked becomes true once any member store has a positive restock timer,
			// unless DoesNotRestock is set when the store is added. Nothing here ever sets it back
			// to false.
			if (!DoesNotRestock && !CanBeRestocked) {
				if (store.RestockTimerMinutes > 0) {
					CanBeRestocked = true;
				}			
			}
		}
		
		/// <summary>
		/// Determines whether this member is of a particular store.
		/// </summary>
		/// <returns><c>true</c> if this member is of store the specified store; otherwise, <c>false</c>.</returns>
		/// <param name="store">Store.</param>
		public bool IsMemberOfStore(Store store) {
			// Answers from the recorded memberships, using the HashSet's equality for Store.
			return stores.Contains(store);
		}
		
		/// <summary>
		/// Get the first step up card offer it, if one exists.
		/// </summary>
		/// <value>The first valid step up card offer.</value>
		public CardOffer FirstValidStepUpCardOffer {
			get {
				// Yields this offer itself when it still has stock, otherwise the first offer down
				// its unlock chain that does.
				return GetFirstStepUpCardOffer(this);
			}
		}

		/// <summary>
		/// Follows UnlockCardOfferId links through ConfigManager.Data.CardOffers. For example, if
		/// this offer is sold out and its UnlockCardOfferId names offer B with 2 left, B is
		/// returned. Null is returned when the argument is null or the chain reaches an empty id
		/// without finding stock.
		/// </summary>
		private CardOffer GetFirstStepUpCardOffer(CardOffer offer) {
			if (offer == null || offer.AvailableInventory > 0) {
				return offer;
			}
			
			string attemptingOfferId = offer.UnlockCardOfferId;
			
			while (!string.IsNullOrEmpty(attemptingOfferId)) {
				CardOffer attempting = ConfigManager.Data.CardOffers[attemptingOfferId];
				if (attempting.AvailableInventory > 0) {
					return attempting;
				}
				attemptingOfferId = attempting.UnlockCardOfferId;
			}
			
			return null;
		}

		/// <summary>
		/// Each DataMember Index matches the Thrift field id that Read and Write use for the same
		/// property.
		/// </summary>
		[DataMember(Index = 1)]
		public string CardOfferId { get; set; }

		[DataMember(Index = 10)]
		public string CurrencyId { get; set; }

		[DataMember(Index = 11)]
		public int CurrencyCost { get; set; }

		[DataMember(Index = 20)]
		public string UnlockCardOfferId { get; set; }

		[DataMember(Index = 22)]
		public int MaxInventory { get; set; }

		[DataMember(Index = 24)]
		public int DisplayOrder { get; set; }

		[DataMember(Index = 27)]
		public bool DoesNotRestock { get; set; }

		/// <summary>
		/// The setter flags the field even when the value is null, so Write also checks for null
		/// before emitting it.
		/// </summary>
		[DataMember(Index = 30)]
		public string LocalizedName {
			get { return _localizedName; }
			set {
				__isset.localizedName = true;
				_localizedName = value;
			}
		}

		[DataMember(Index = 32)]
		public LocalizedString Name { get; set; }

		[DataMember(Index = 31)]
		public string LocalizedDescription {
			get { return _localizedDescription; }
			set {
				__isset.localizedDescription = true;
				_localizedDescription = value;
			}
		}

		[DataMember(Index = 33)]
		public LocalizedString Description { get; set; }

		/// <summary>
		/// Once set, the flag makes Write emit the value even when it is false.
		/// </summary>
		[DataMember(Index = 34)]
		public bool DisplayRewardsReceived {
			get { return _displayRewardsReceived; }
			set {
				__isset.displayRewardsReceived = true;
				_displayRewardsReceived = value;
			}
		}

		[DataMember(Index = 40)]
		public int ShowRank { get; set; }

		[DataMember(Index = 41)]
		public int HideRank { get; set; }

		/// <summary>
		/// Like HideVipLevel below, assigning a value marks it present for Write and ToString, even
		/// when the value is 0.
		/// </summary>
		[DataMember(Index = 42)]
		public int UnlockVipLevel {
			get { return _unlockVipLevel; }
			set {
				__isset.unlockVipLevel = true;
				_unlockVipLevel = value;
			}
		}

		[DataMember(Index = 43)]
		public int HideVipLevel {
			get { return _hideVipLevel; }
			set {
				__isset.hideVipLevel = true;
				_hideVipLevel = value;
			}
		}

		/// <summary>
		/// Travels on the wire as an I32 through a cast to and from the enum.
		/// </summary>
		[DataMember(Index = 50)]
		public LootItemType ProductType { get; set; }

		[DataMember(Index = 51)]
		public string ProductId { get; set; }

		[DataMember(Index = 52)]
		public int ProductAmount { get; set; }

		[DataMember(Index = 60)]
		public string IapProductId { get; set; }

		/// <summary>
		/// Reads fields until the Stop marker and tracks the required ones in local flags. Optional
		/// fields are assigned through their setters, which raise their __isset flags. Any required
		/// field still missing at the end makes the method throw TProtocolException INVALID_DATA,
		/// and values already assigned stay on the instance.
		/// </summary>
		public void Read(TProtocol iprot) {
			bool isSetCardOfferId = false;
			bool isSetCurrencyId = false;
			bool isSetCurrencyCost = false;
			bool isSetUnlockCardOfferId = false;
			bool isSetMaxInventory = false;
			bool isSetDisplayOrder = false;
			bool isSetDoesNotRestock = false;
			bool isSetName = false;
			bool isSetDescription = false;
			bool isSetShowRank = false;
			bool isSetHideRank = false;
			bool isSetProductType = false;
			bool isSetProductId = false;
			bool isSetProductAmount = false;
			bool isSetIapProductId = false;

			iprot.ReadStructBegin();
			// Field ids may arrive in any order; the loop ends only on a Stop field.
			while (true) {
				TField field = iprot.ReadFieldBegin();
				if (field.Type == TType.Stop) {
					break;
				}
				switch (field.ID) {
				case 1:
					if (field.Type == TType.String) {
						CardOfferId = iprot.ReadString();
						isSetCardOfferId = true;
					} else {
						// A known id with an unexpected wire type is skipped and not counted as
						// set, so for a required field it leads to the INVALID_DATA exception
						// below.
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 10:
					if (field.Type == TType.String) {
						CurrencyId = iprot.ReadString();
						isSetCurrencyId = true;
					} else {
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 11:
					if (field.Type == TType.I32) {
						CurrencyCost = iprot.ReadI32();
						isSetCurrencyCost = true;
					} else {
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 20:
					if (field.Type == TType.String) {
						UnlockCardOfferId = iprot.ReadString();
						isSetUnlockCardOfferId = true;
					} else {
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 22:
					if (field.Type == TType.I32) {
						MaxInventory = iprot.ReadI32();
						isSetMaxInventory = true;
					} else {
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 24:
					if (field.Type == TType.I32) {
						DisplayOrder = iprot.ReadI32();
						isSetDisplayOrder = true;
					} else {
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 27:
					if (field.Type == TType.Bool) {
						DoesNotRestock = iprot.ReadBool();
						isSetDoesNotRestock = true;
					} else {
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 30:
					if (field.Type == TType.String) {
						LocalizedName = iprot.ReadString();
					} else {
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 32:
					if (field.Type == TType.Struct) {
						// The nested struct is read into a fresh LocalizedString, replacing any
						// earlier value.
						Name = new LocalizedString();
						Name.Read(iprot);
						isSetName = true;
					} else {
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 31:
					if (field.Type == TType.String) {
						LocalizedDescription = iprot.ReadString();
					} else {
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 33:
					if (field.Type == TType.Struct) {
						Description = new LocalizedString();
						Description.Read(iprot);
						isSetDescription = true;
					} else {
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 34:
					if (field.Type == TType.Bool) {
						DisplayRewardsReceived = iprot.ReadBool();
					} else {
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 40:
					if (field.Type == TType.I32) {
						ShowRank = iprot.ReadI32();
						isSetShowRank = true;
					} else {
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 41:
					if (field.Type == TType.I32) {
						HideRank = iprot.ReadI32();
						isSetHideRank = true;
					} else {
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 42:
					if (field.Type == TType.I32) {
						UnlockVipLevel = iprot.ReadI32();
					} else {
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 43:
					if (field.Type == TType.I32) {
						HideVipLevel = iprot.ReadI32();
					} else {
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 50:
					if (field.Type == TType.I32) {
						// Any integer is cast to LootItemType here with no check that it names a
						// defined member.
						ProductType = (LootItemType)iprot.ReadI32();
						isSetProductType = true;
					} else {
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 51:
					if (field.Type == TType.String) {
						ProductId = iprot.ReadString();
						isSetProductId = true;
					} else {
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 52:
					if (field.Type == TType.I32) {
						ProductAmount = iprot.ReadI32();
						isSetProductAmount = true;
					} else {
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 60:
					if (field.Type == TType.String) {
						IapProductId = iprot.ReadString();
						isSetIapProductId = true;
					} else {
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				default:
					// Unknown field ids are skipped, so data carrying extra fields still loads.
					TProtocolUtil.Skip(iprot, field.Type);
					break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();

			// These checks run in field-id order, so the exception does not say which field was
			// missing.
			if (!isSetCardOfferId) {
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!isSetCurrencyId) {
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!isSetCurrencyCost) {
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!isSetUnlockCardOfferId) {
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!isSetMaxInventory) {
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!isSetDisplayOrder) {
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!isSetDoesNotRestock) {
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!isSetName) {
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!isSetDescription) {
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!isSetShowRank) {
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!isSetHideRank) {
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!isSetProductType) {
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!isSetProductId) {
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!isSetProductAmount) {
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!isSetIapProductId) {
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
		}

		/// <summary>
		/// Writes fields in ascending id order. Required fields are emitted unconditionally, so
		/// Name and Description must be non-null. Optional fields appear only when flagged, and
		/// optional strings must also be non-null.
		/// </summary>
		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("CardOffer");
			oprot.WriteStructBegin(struc);
			// A single TField is reused, with its name, type and id overwritten before each field.
			TField field = new TField();

			field.Name = "cardOfferId";
			field.Type = TType.String;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(CardOfferId);
			oprot.WriteFieldEnd();

			field.Name = "currencyId";
			field.Type = TType.String;
			field.ID = 10;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(CurrencyId);
			oprot.WriteFieldEnd();

			field.Name = "currencyCost";
			field.Type = TType.I32;
			field.ID = 11;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(CurrencyCost);
			oprot.WriteFieldEnd();

			field.Name = "unlockCardOfferId";
			field.Type = TType.String;
			field.ID = 20;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(UnlockCardOfferId);
			oprot.WriteFieldEnd();

			field.Name = "maxInventory";
			field.Type = TType.I32;
			field.ID = 22;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(MaxInventory);
			oprot.WriteFieldEnd();

			field.Name = "displayOrder";
			field.Type = TType.I32;
			field.ID = 24;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(DisplayOrder);
			oprot.WriteFieldEnd();

			field.Name = "doesNotRestock";
			field.Type = TType.Bool;
			field.ID = 27;
			oprot.WriteFieldBegin(field);
			oprot.WriteBool(DoesNotRestock);
			oprot.WriteFieldEnd();

			// Both conditions are needed, because the setter flags even a null assignment and a
			// null string cannot be written.
			if (LocalizedName != null && __isset.localizedName) {
				field.Name = "localizedName";
				field.Type = TType.String;
				field.ID = 30;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(LocalizedName);
				oprot.WriteFieldEnd();
			}

			if (LocalizedDescription != null && __isset.localizedDescription) {
				field.Name = "localizedDescription";
				field.Type = TType.String;
				field.ID = 31;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(LocalizedDescription);
				oprot.WriteFieldEnd();
			}

			field.Name = "name";
			field.Type = TType.Struct;
			field.ID = 32;
			oprot.WriteFieldBegin(field);
			// Serializes the nested struct in place between the field begin and end markers.
			Name.Write(oprot);
			oprot.WriteFieldEnd();

			field.Name = "description";
			field.Type = TType.Struct;
			field.ID = 33;
			oprot.WriteFieldBegin(field);
			Description.Write(oprot);
			oprot.WriteFieldEnd();

			// Only the flag matters for value-type optionals: a set false is written, while an
			// unset one is omitted.
			if (__isset.displayRewardsReceived) {
				field.Name = "displayRewardsReceived";
				field.Type = TType.Bool;
				field.ID = 34;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(DisplayRewardsReceived);
				oprot.WriteFieldEnd();
			}

			field.Name = "showRank";
			field.Type = TType.I32;
			field.ID = 40;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(ShowRank);
			oprot.WriteFieldEnd();

			field.Name = "hideRank";
			field.Type = TType.I32;
			field.ID = 41;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(HideRank);
			oprot.WriteFieldEnd();

			if (__isset.unlockVipLevel) {
				field.Name = "unlockVipLevel";
				field.Type = TType.I32;
				field.ID = 42;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(UnlockVipLevel);
				oprot.WriteFieldEnd();
			}

			if (__isset.hideVipLevel) {
				field.Name = "hideVipLevel";
				field.Type = TType.I32;
				field.ID = 43;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(HideVipLevel);
				oprot.WriteFieldEnd();
			}

			field.Name = "productType";
			field.Type = TType.I32;
			field.ID = 50;
			oprot.WriteFieldBegin(field);
			// Mirrors the cast in Read so the enum round-trips as its integer value.
			oprot.WriteI32((int)ProductType);
			oprot.WriteFieldEnd();

			field.Name = "productId";
			field.Type = TType.String;
			field.ID = 51;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(ProductId);
			oprot.WriteFieldEnd();

			field.Name = "productAmount";
			field.Type = TType.I32;
			field.ID = 52;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(ProductAmount);
			oprot.WriteFieldEnd();

			field.Name = "iapProductId";
			field.Type = TType.String;
			field.ID = 60;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(IapProductId);
			oprot.WriteFieldEnd();

			// The Stop marker is what ends the field loop in Read.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// Lists required values in Write's order and adds optional ones under the same conditions
		/// Write uses. A null Name or Description prints as "&lt;null&gt;".
		/// </summary>
		public override string ToString() {
			StringBuilder sb = new StringBuilder("CardOffer(");
			sb.Append(", CardOfferId: ");
			sb.Append(CardOfferId);
			sb.Append(", CurrencyId: ");
			sb.Append(CurrencyId);
			sb.Append(", CurrencyCost: ");
			sb.Append(CurrencyCost);
			sb.Append(", UnlockCardOfferId: ");
			sb.Append(UnlockCardOfferId);
			sb.Append(", MaxInventory: ");
			sb.Append(MaxInventory);
			sb.Append(", DisplayOrder: ");
			sb.Append(DisplayOrder);
			sb.Append(", DoesNotRestock: ");
			sb.Append(DoesNotRestock);
			if (LocalizedName != null && __isset.localizedName) {
				sb.Append(", LocalizedName: ");
				sb.Append(LocalizedName);
			}
			sb.Append(", Name: ");
			sb.Append(Name == null ? "<null>" : Name.ToString());
			if (LocalizedDescription != null && __isset.localizedDescription) {
				sb.Append(", LocalizedDescription: ");
				sb.Append(LocalizedDescription);
			}
			sb.Append(", Description: ");
			sb.Append(Description == null ? "<null>" : Description.ToString());
			if (__isset.displayRewardsReceived) {
				sb.Append(", DisplayRewardsReceived: ");
				sb.Append(DisplayRewardsReceived);
			}
			sb.Append(", ShowRank: ");
			sb.Append(ShowRank);
			sb.Append(", HideRank: ");
			sb.Append(HideRank);
			if (__isset.unlockVipLevel) {
				sb.Append(", UnlockVipLevel: ");
				sb.Append(UnlockVipLevel);
			}
			if (__isset.hideVipLevel) {
				sb.Append(", HideVipLevel: ");
				sb.Append(HideVipLevel);
			}
			sb.Append(", ProductType: ");
			sb.Append(ProductType);
			sb.Append(", ProductId: ");
			sb.Append(ProductId);
			sb.Append(", ProductAmount: ");
			sb.Append(ProductAmount);
			sb.Append(", IapProductId: ");
			sb.Append(IapProductId);
			sb.Append(")");
			return sb.ToString();
		}

		/// <summary>
		/// One flag per optional field. Being a struct, __isset is never null, and a new CardOffer
		/// starts with all flags false.
		/// </summary>
		[Serializable]
		public struct Isset {
			public bool localizedName;
			public bool localizedDescription;
			public bool displayRewardsReceived;
			public bool unlockVipLevel;
			public bool hideVipLevel;
		}
		
	}
}
