/*
 * Holds one raid boss activity's configuration and converts it to and from a Thrift protocol
 * stream. Read walks the incoming fields by numeric ID and fills the matching properties. It skips
 * unknown IDs and fields whose wire type does not match, then throws if any of the 21 required
 * fields never arrived. Three optional fields (localizedDisplay, templatePrefetch,
 * totemTemplatePrefetch) are tracked in the public __isset struct, which their property setters
 * turn on; Write and ToString include them only when the flag is set and the value is non-null.
 * Through ISituationProvider the activity offers SituationIds as its attacker situations and an
 * empty set for defenders.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA
{
	namespace Config
	{
		/// <summary>
		/// Each DataMember Index below equals the Thrift field ID that Read switches on and Write
		/// emits, so the two must be changed together.
		/// </summary>
		[Serializable]
		public class RaidBossActivity : ISituationProvider, TAbstractBase, TBase
		{
			
			/// <summary>
			/// Required field ID 1; Read throws INVALID_DATA if it is missing or arrives with a
			/// non-string wire type.
			/// </summary>
			[DataMember(Index=1)]
			public string RaidBossActivityId { get; set; }
			
			[DataMember(Index=10)]
			public int DisplayOrder { get; set; }
			
			/// <summary>
			/// Required list; Write reads EventIds.Count, so it must be non-null before Write is
			/// called or a NullReferenceException follows.
			/// </summary>
			[DataMember(Index=11)]
			public List<string> EventIds { get; set; }
			
			/// <summary>
			/// Written as its int value and read back by casting any I32, so a number with no named
			/// enum member is kept unchanged rather than rejected.
			/// </summary>
			[DataMember(Index=12)]
			public EventPhases EventPhases { get; set; }
			
			[DataMember(Index=13)]
			public int ShowRank { get; set; }
			
			[DataMember(Index=14)]
			public int UnlockRank { get; set; }
			
			[DataMember(Index=15)]
			public int HideRank { get; set; }
			
			[DataMember(Index=16)]
			public string TotemAssetId { get; set; }
			
			/// <summary>
			/// Backing field, so the setter can record presence in __isset alongside the value.
			/// </summary>
			private string _localizedDisplay;
			/// <summary>
			/// Optional field ID 17; any assignment, including null or one made by Read, sets the
			/// flag, and nothing in this class clears it.
			/// </summary>
			[DataMember(Index=17)]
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
			/// Declared with Index 19 after a property with 18; Write still emits 18 before 19.
			/// Required, and Write calls Display.Write, so it must be non-null by then.
			/// </summary>
			[DataMember(Index=19)]
			public LocalizedString Display { get; set; }
			
			/// <summary>
			/// Required string field ID 18.
			/// </summary>
			[DataMember(Index=18)]
			public string ListHeaderAssetId { get; set; }
			
			[DataMember(Index=20)]
			public string BattleEnergyId { get; set; }
			
			/// <summary>
			/// Required I32 fields 22 and 23 follow; no range check is applied on read or write.
			/// </summary>
			[DataMember(Index=22)]
			public int BattleEnergyCost { get; set; }
			
			[DataMember(Index=23)]
			public int PowerAttackEnergyCost { get; set; }
			
			/// <summary>
			/// Required field ID 24, carried on the wire as a Thrift double.
			/// </summary>
			[DataMember(Index=24)]
			public double PowerAttackDamageMultiplier { get; set; }
			
			[DataMember(Index=29)]
			public string BattleEnergyCardOfferId { get; set; }
			
			/// <summary>
			/// Required list of strings; Write dereferences it, so it must be non-null.
			/// </summary>
			[DataMember(Index=30)]
			public List<string> TemplateIds { get; set; }
			
			/// <summary>
			/// Backing field for the optional list ID 31.
			/// </summary>
			private List<TemplatePrefetch> _templatePrefetch;
			/// <summary>
			/// Setting it, even to null, marks it present; Write still omits it while null.
			/// </summary>
			[DataMember(Index=31)]
			public List<TemplatePrefetch> TemplatePrefetch
			{
				get
				{
					return _templatePrefetch;
				}
				set
				{
					__isset.templatePrefetch = true;
					this._templatePrefetch = value;
				}
			}
			
			/// <summary>
			/// Required list ID 34; must be non-null before Write.
			/// </summary>
			[DataMember(Index=34)]
			public List<string> TotemTemplateIds { get; set; }
			
			private List<TemplatePrefetch> _totemTemplatePrefetch;
			/// <summary>
			/// Optional list ID 35 with the same set-marks-present rule as TemplatePrefetch.
			/// </summary>
			[DataMember(Index=35)]
			public List<TemplatePrefetch> TotemTemplatePrefetch
			{
				get
				{
					return _totemTemplatePrefetch;
				}
				set
				{
					__isset.totemTemplatePrefetch = true;
					this._totemTemplatePrefetch = value;
				}
			}
			
			/// <summary>
			/// Required I32 fields 40 and 47 follow; Read rejects the message if either is absent.
			/// </summary>
			[DataMember(Index=40)]
			public int FriendShareCooldownMinutes { get; set; }
			
			[DataMember(Index=47)]
			public int MaxRallyFriends { get; set; }
			
			/// <summary>
			/// Required list ID 60; also the sequence GetAttackerSituationIds hands out.
			/// </summary>
			[DataMember(Index=60)]
			public List<string> SituationIds { get; set; }
			
			[DataMember(Index=61)]
			public List<string> DisplayCurrencyIds { get; set; }

			/// <summary>
			/// One flag per optional field only; the required fields have no flag here, because
			/// Read checks their presence with locals and Write emits them unconditionally.
			/// </summary>
			[Serializable]
			public struct Isset {
				public bool localizedDisplay;
				public bool templatePrefetch;
				public bool totemTemplatePrefetch;
			}
			
			/// <summary>
			/// Public so code outside the class can inspect or reset presence; as a struct field it
			/// starts with every flag false.
			/// </summary>
			public Isset __isset;
			
			/// <summary>
			/// Leaves every reference property null and every optional flag false; the required
			/// lists and Display must be assigned before Write can succeed.
			/// </summary>
			public RaidBossActivity()
			{
			}
			
			/// <summary>
			/// Sets every required field but none of the three optional ones, so their flags stay
			/// false and Write omits them until their properties are assigned.
			/// </summary>
			public RaidBossActivity(string raidBossActivityId, int displayOrder, List<string> eventIds, EventPhases eventPhases, int showRank, int unlockRank, int hideRank, string totemAssetId, LocalizedString display, string listHeaderAssetId, string battleEnergyId, int battleEnergyCost, int powerAttackEnergyCost, double powerAttackDamageMultiplier, string battleEnergyCardOfferId, List<string> templateIds, List<string> totemTemplateIds, int friendShareCooldownMinutes, int maxRallyFriends, List<string> situationIds, List<string> displayCurrencyIds) : this()
			{
				this.RaidBossActivityId = raidBossActivityId;
				this.DisplayOrder = displayOrder;
				this.EventIds = eventIds;
				this.EventPhases = eventPhases;
				this.ShowRank = showRank;
				this.UnlockRank = unlockRank;
				this.HideRank = hideRank;
				this.TotemAssetId = totemAssetId;
				this.Display = display;
				this.ListHeaderAssetId = listHeaderAssetId;
				this.BattleEnergyId = battleEnergyId;
				this.BattleEnergyCost = battleEnergyCost;
				this.PowerAttackEnergyCost = powerAttackEnergyCost;
				this.PowerAttackDamageMultiplier = powerAttackDamageMultiplier;
				this.BattleEnergyCardOfferId = battleEnergyCardOfferId;
				this.TemplateIds = templateIds;
				this.TotemTemplateIds = totemTemplateIds;
				this.FriendShareCooldownMinutes = friendShareCooldownMinutes;
				this.MaxRallyFriends = maxRallyFriends;
				this.SituationIds = situationIds;
				this.DisplayCurrencyIds = displayCurrencyIds;
			}

			/// <summary>
			/// Returns the SituationIds list object itself, so changes made through it are seen by
			/// this activity, and the result is null if the list was never set.
			/// </summary>
			public IEnumerable<string> GetAttackerSituationIds() {
				return SituationIds;
			}

			/// <summary>
			/// Builds a new empty set on every call, so callers always receive an empty sequence.
			/// </summary>
			public IEnumerable<string> GetDefenderSituationIds() {
				return new HashSet<string>();
			}
			
			/// <summary>
			/// Fills this instance from the stream; properties already set are overwritten only for
			/// fields that arrive, and a repeated field ID keeps its last value.
			/// </summary>
			public void Read (TProtocol iprot)
			{
				// One local per required field; the optional fields are tracked through their
				// setters and __isset instead.
				bool isset_raidBossActivityId = false;
				bool isset_displayOrder = false;
				bool isset_eventIds = false;
				bool isset_eventPhases = false;
				bool isset_showRank = false;
				bool isset_unlockRank = false;
				bool isset_hideRank = false;
				bool isset_totemAssetId = false;
				bool isset_display = false;
				bool isset_listHeaderAssetId = false;
				bool isset_battleEnergyId = false;
				bool isset_battleEnergyCost = false;
				bool isset_powerAttackEnergyCost = false;
				bool isset_powerAttackDamageMultiplier = false;
				bool isset_battleEnergyCardOfferId = false;
				bool isset_templateIds = false;
				bool isset_totemTemplateIds = false;
				bool isset_friendShareCooldownMinutes = false;
				bool isset_maxRallyFriends = false;
				bool isset_situationIds = false;
				bool isset_displayCurrencyIds = false;
				TField field;
				iprot.ReadStructBegin();
				while (true)
				{
					// Loops field by field until the Stop marker that Write ends each struct with.
					field = iprot.ReadFieldBegin();
					if (field.Type == TType.Stop) { 
						break;
					}
					// Case order is irrelevant; dispatch is by ID, and IDs 19 and 18 appear out of
					// numeric order here.
					switch (field.ID)
					{
						case 1:
							// A right ID with the wrong wire type is skipped, which leaves the
							// required flag false and makes the final check throw.
							if (field.Type == TType.String) {
								RaidBossActivityId = iprot.ReadString();
								isset_raidBossActivityId = true;
							} else { 
								TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 10:
							if (field.Type == TType.I32) {
								DisplayOrder = iprot.ReadI32();
								isset_displayOrder = true;
							} else { 
								TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 11:
							if (field.Type == TType.List) {
								{
									// A new list is created before the items are read, so a
									// repeated field 11 replaces earlier items instead of
									// appending to them.
									EventIds = new List<string>();
									// The list header gives the element count; the loop reads
									// exactly that many strings.
									TList _list0 = iprot.ReadListBegin();
									for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
									{
										string _elem2;
										_elem2 = iprot.ReadString();
										EventIds.Add(_elem2);
									}
									iprot.ReadListEnd();
								}
								isset_eventIds = true;
							} else { 
								TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 12:
							if (field.Type == TType.I32) {
								// Casts without validation; for example a wire value of 7 becomes
								// (EventPhases)7 whether or not the enum defines it.
								EventPhases = (EventPhases)iprot.ReadI32();
								isset_eventPhases = true;
							} else { 
								TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 13:
							if (field.Type == TType.I32) {
								ShowRank = iprot.ReadI32();
								isset_showRank = true;
							} else { 
								TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 14:
							if (field.Type == TType.I32) {
								UnlockRank = iprot.ReadI32();
								isset_unlockRank = true;
							} else { 
								TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 15:
							if (field.Type == TType.I32) {
								HideRank = iprot.ReadI32();
								isset_hideRank = true;
							} else { 
								TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 16:
							if (field.Type == TType.String) {
								TotemAssetId = iprot.ReadString();
								isset_totemAssetId = true;
							} else { 
								TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 17:
							if (field.Type == TType.String) {
								// No local flag for this optional field; the property setter sets
								// __isset.localizedDisplay.
								LocalizedDisplay = iprot.ReadString();
							} else { 
								TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 19:
							if (field.Type == TType.Struct) {
								// The nested struct reads its own fields and Stop marker from the
								// same protocol before control returns here.
								Display = new LocalizedString();
								Display.Read(iprot);
								isset_display = true;
							} else { 
								TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 18:
							if (field.Type == TType.String) {
								ListHeaderAssetId = iprot.ReadString();
								isset_listHeaderAssetId = true;
							} else { 
								TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 20:
							if (field.Type == TType.String) {
								BattleEnergyId = iprot.ReadString();
								isset_battleEnergyId = true;
							} else { 
								TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 22:
							if (field.Type == TType.I32) {
								BattleEnergyCost = iprot.ReadI32();
								isset_battleEnergyCost = true;
							} else { 
								TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 23:
							if (field.Type == TType.I32) {
								PowerAttackEnergyCost = iprot.ReadI32();
								isset_powerAttackEnergyCost = true;
							} else { 
								TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 24:
							if (field.Type == TType.Double) {
								PowerAttackDamageMultiplier = iprot.ReadDouble();
								isset_powerAttackDamageMultiplier = true;
							} else { 
								TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 29:
							if (field.Type == TType.String) {
								BattleEnergyCardOfferId = iprot.ReadString();
								isset_battleEnergyCardOfferId = true;
							} else { 
								TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 30:
							if (field.Type == TType.List) {
								{
									TemplateIds = new List<string>();
									TList _list4 = iprot.ReadListBegin();
									for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
									{
										string _elem6;
										_elem6 = iprot.ReadString();
										TemplateIds.Add(_elem6);
									}
									iprot.ReadListEnd();
								}
								isset_templateIds = true;
							} else { 
								TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 31:
							if (field.Type == TType.List) {
								{
									// Optional list of nested structs; each element parses itself,
									// and no presence check follows for this field.
									TemplatePrefetch = new List<TemplatePrefetch>();
									TList _list7 = iprot.ReadListBegin();
									for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
									{
										TemplatePrefetch _elem9;
										_elem9 = new TemplatePrefetch();
										_elem9.Read(iprot);
										TemplatePrefetch.Add(_elem9);
									}
									iprot.ReadListEnd();
								}
							} else { 
								TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 34:
							if (field.Type == TType.List) {
								{
									TotemTemplateIds = new List<string>();
									TList _list10 = iprot.ReadListBegin();
									for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
									{
										string _elem12;
										_elem12 = iprot.ReadString();
										TotemTemplateIds.Add(_elem12);
									}
									iprot.ReadListEnd();
								}
								isset_totemTemplateIds = true;
							} else { 
								TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 35:
							if (field.Type == TType.List) {
								{
									// Same pattern as field 31, stored in the totem prefetch list
									// and marked present by the setter.
									TotemTemplatePrefetch = new List<TemplatePrefetch>();
									TList _list13 = iprot.ReadListBegin();
									for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
									{
										TemplatePrefetch _elem15;
										_elem15 = new TemplatePrefetch();
										_elem15.Read(iprot);
										TotemTemplatePrefetch.Add(_elem15);
									}
									iprot.ReadListEnd();
								}
							} else { 
								TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 40:
							if (field.Type == TType.I32) {
								FriendShareCooldownMinutes = iprot.ReadI32();
								isset_friendShareCooldownMinutes = true;
							} else { 
								TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 47:
							if (field.Type == TType.I32) {
								MaxRallyFriends = iprot.ReadI32();
								isset_maxRallyFriends = true;
							} else { 
								TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 60:
							if (field.Type == TType.List) {
								{
									// Replaces any earlier SituationIds, so a duplicated field 60
									// keeps only the last list read.
									SituationIds = new List<string>();
									TList _list16 = iprot.ReadListBegin();
									for( int _i17 = 0; _i17 < _list16.Count; ++_i17)
									{
										string _elem18;
										_elem18 = iprot.ReadString();
										SituationIds.Add(_elem18);
									}
									iprot.ReadListEnd();
								}
								isset_situationIds = true;
							} else { 
								TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						case 61:
							if (field.Type == TType.List) {
								{
									DisplayCurrencyIds = new List<string>();
									TList _list19 = iprot.ReadListBegin();
									for( int _i20 = 0; _i20 < _list19.Count; ++_i20)
									{
										string _elem21;
										_elem21 = iprot.ReadString();
										DisplayCurrencyIds.Add(_elem21);
									}
									iprot.ReadListEnd();
								}
								isset_displayCurrencyIds = true;
							} else { 
								TProtocolUtil.Skip(iprot, field.Type);
							}
							break;
						// Unknown field IDs are skipped, so a stream holding extra fields still
						// reads.
						default: 
							TProtocolUtil.Skip(iprot, field.Type);
							break;
					}
					iprot.ReadFieldEnd();
				}
				iprot.ReadStructEnd();
				// Runs only after the whole struct is consumed; the first missing required field
				// throws, and the values already read stay on this object.
				if (!isset_raidBossActivityId)
					throw new TProtocolException(TProtocolException.INVALID_DATA);
				if (!isset_displayOrder)
					throw new TProtocolException(TProtocolException.INVALID_DATA);
				if (!isset_eventIds)
					throw new TProtocolException(TProtocolException.INVALID_DATA);
				if (!isset_eventPhases)
					throw new TProtocolException(TProtocolException.INVALID_DATA);
				if (!isset_showRank)
					throw new TProtocolException(TProtocolException.INVALID_DATA);
				if (!isset_unlockRank)
					throw new TProtocolException(TProtocolException.INVALID_DATA);
				if (!isset_hideRank)
					throw new TProtocolException(TProtocolException.INVALID_DATA);
				if (!isset_totemAssetId)
					throw new TProtocolException(TProtocolException.INVALID_DATA);
				if (!isset_display)
					throw new TProtocolException(TProtocolException.INVALID_DATA);
				if (!isset_listHeaderAssetId)
					throw new TProtocolException(TProtocolException.INVALID_DATA);
				if (!isset_battleEnergyId)
					throw new TProtocolException(TProtocolException.INVALID_DATA);
				if (!isset_battleEnergyCost)
					throw new TProtocolException(TProtocolException.INVALID_DATA);
				if (!isset_powerAttackEnergyCost)
					throw new TProtocolException(TProtocolException.INVALID_DATA);
				if (!isset_powerAttackDamageMultiplier)
					throw new TProtocolException(TProtocolException.INVALID_DATA);
				if (!isset_battleEnergyCardOfferId)
					throw new TProtocolException(TProtocolException.INVALID_DATA);
				if (!isset_templateIds)
					throw new TProtocolException(TProtocolException.INVALID_DATA);
				if (!isset_totemTemplateIds)
					throw new TProtocolException(TProtocolException.INVALID_DATA);
				if (!isset_friendShareCooldownMinutes)
					throw new TProtocolException(TProtocolException.INVALID_DATA);
				if (!isset_maxRallyFriends)
					throw new TProtocolException(TProtocolException.INVALID_DATA);
				if (!isset_situationIds)
					throw new TProtocolException(TProtocolException.INVALID_DATA);
				if (!isset_displayCurrencyIds)
					throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			
			/// <summary>
			/// Emits the fields in ascending ID order, putting each optional one in only when
			/// present, and closes with a Stop marker for Read to find.
			/// </summary>
			public void Write(TProtocol oprot) {
				TStruct struc = new TStruct("RaidBossActivity");
				oprot.WriteStructBegin(struc);
				// One TField is reused; each field overwrites its Name, Type and ID before
				// WriteFieldBegin.
				TField field = new TField();
				field.Name = "raidBossActivityId";
				field.Type = TType.String;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(RaidBossActivityId);
				oprot.WriteFieldEnd();
				field.Name = "displayOrder";
				field.Type = TType.I32;
				field.ID = 10;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(DisplayOrder);
				oprot.WriteFieldEnd();
				field.Name = "eventIds";
				field.Type = TType.List;
				field.ID = 11;
				oprot.WriteFieldBegin(field);
				{
					// The header carries the element type and count taken from EventIds.Count, and
					// Read uses that count to know how many strings follow.
					oprot.WriteListBegin(new TList(TType.String, EventIds.Count));
					foreach (string _iter22 in EventIds)
					{
						oprot.WriteString(_iter22);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
				field.Name = "eventPhases";
				field.Type = TType.I32;
				field.ID = 12;
				oprot.WriteFieldBegin(field);
				// The enum goes out as its underlying int, matching the I32 cast in Read.
				oprot.WriteI32((int)EventPhases);
				oprot.WriteFieldEnd();
				field.Name = "showRank";
				field.Type = TType.I32;
				field.ID = 13;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ShowRank);
				oprot.WriteFieldEnd();
				field.Name = "unlockRank";
				field.Type = TType.I32;
				field.ID = 14;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(UnlockRank);
				oprot.WriteFieldEnd();
				field.Name = "hideRank";
				field.Type = TType.I32;
				field.ID = 15;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(HideRank);
				oprot.WriteFieldEnd();
				field.Name = "totemAssetId";
				field.Type = TType.String;
				field.ID = 16;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(TotemAssetId);
				oprot.WriteFieldEnd();
				// Both conditions are needed: a flagged null is skipped, and so is a value present
				// in the backing field while the flag is off.
				if (LocalizedDisplay != null && __isset.localizedDisplay) {
					field.Name = "localizedDisplay";
					field.Type = TType.String;
					field.ID = 17;
					oprot.WriteFieldBegin(field);
					oprot.WriteString(LocalizedDisplay);
					oprot.WriteFieldEnd();
				}
				field.Name = "listHeaderAssetId";
				field.Type = TType.String;
				field.ID = 18;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(ListHeaderAssetId);
				oprot.WriteFieldEnd();
				field.Name = "display";
				field.Type = TType.Struct;
				field.ID = 19;
				oprot.WriteFieldBegin(field);
				// The nested struct writes its own field list and Stop marker inside this field.
				Display.Write(oprot);
				oprot.WriteFieldEnd();
				field.Name = "battleEnergyId";
				field.Type = TType.String;
				field.ID = 20;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(BattleEnergyId);
				oprot.WriteFieldEnd();
				field.Name = "battleEnergyCost";
				field.Type = TType.I32;
				field.ID = 22;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(BattleEnergyCost);
				oprot.WriteFieldEnd();
				field.Name = "powerAttackEnergyCost";
				field.Type = TType.I32;
				field.ID = 23;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PowerAttackEnergyCost);
				oprot.WriteFieldEnd();
				field.Name = "powerAttackDamageMultiplier";
				field.Type = TType.Double;
				field.ID = 24;
				oprot.WriteFieldBegin(field);
				oprot.WriteDouble(PowerAttackDamageMultiplier);
				oprot.WriteFieldEnd();
				field.Name = "battleEnergyCardOfferId";
				field.Type = TType.String;
				field.ID = 29;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(BattleEnergyCardOfferId);
				oprot.WriteFieldEnd();
				field.Name = "templateIds";
				field.Type = TType.List;
				field.ID = 30;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.String, TemplateIds.Count));
					foreach (string _iter23 in TemplateIds)
					{
						oprot.WriteString(_iter23);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
				// Optional list of structs, emitted only when non-null and flagged.
				if (TemplatePrefetch != null && __isset.templatePrefetch) {
					field.Name = "templatePrefetch";
					field.Type = TType.List;
					field.ID = 31;
					oprot.WriteFieldBegin(field);
					{
						// Element type Struct lets Read construct a TemplatePrefetch for each
						// entry.
						oprot.WriteListBegin(new TList(TType.Struct, TemplatePrefetch.Count));
						foreach (TemplatePrefetch _iter24 in TemplatePrefetch)
						{
							_iter24.Write(oprot);
						}
						oprot.WriteListEnd();
					}
					oprot.WriteFieldEnd();
				}
				field.Name = "totemTemplateIds";
				field.Type = TType.List;
				field.ID = 34;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.String, TotemTemplateIds.Count));
					foreach (string _iter25 in TotemTemplateIds)
					{
						oprot.WriteString(_iter25);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
				// Same rule as field 31 for the totem prefetch list.
				if (TotemTemplatePrefetch != null && __isset.totemTemplatePrefetch) {
					field.Name = "totemTemplatePrefetch";
					field.Type = TType.List;
					field.ID = 35;
					oprot.WriteFieldBegin(field);
					{
						oprot.WriteListBegin(new TList(TType.Struct, TotemTemplatePrefetch.Count));
						foreach (TemplatePrefetch _iter26 in TotemTemplatePrefetch)
						{
							_iter26.Write(oprot);
						}
						oprot.WriteListEnd();
					}
					oprot.WriteFieldEnd();
				}
				field.Name = "friendShareCooldownMinutes";
				field.Type = TType.I32;
				field.ID = 40;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(FriendShareCooldownMinutes);
				oprot.WriteFieldEnd();
				field.Name = "maxRallyFriends";
				field.Type = TType.I32;
				field.ID = 47;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(MaxRallyFriends);
				oprot.WriteFieldEnd();
				field.Name = "situationIds";
				field.Type = TType.List;
				field.ID = 60;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.String, SituationIds.Count));
					foreach (string _iter27 in SituationIds)
					{
						oprot.WriteString(_iter27);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
				field.Name = "displayCurrencyIds";
				field.Type = TType.List;
				field.ID = 61;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.String, DisplayCurrencyIds.Count));
					foreach (string _iter28 in DisplayCurrencyIds)
					{
						oprot.WriteString(_iter28);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
				// The Stop marker ends Read's loop; without it the reader would run into whatever
				// follows in the stream.
				oprot.WriteFieldStop();
				oprot.WriteStructEnd();
			}
			
			/// <summary>
			/// Builds a one-line text form in the same field order as Write, leaving out unset
			/// optional fields.
			/// </summary>
			public override string ToString() {
				StringBuilder __sb = new StringBuilder("RaidBossActivity(");
				__sb.Append(", RaidBossActivityId: ");
				__sb.Append(RaidBossActivityId);
				__sb.Append(", DisplayOrder: ");
				__sb.Append(DisplayOrder);
				__sb.Append(", EventIds: ");
				__sb.Append(EventIds);
				__sb.Append(", EventPhases: ");
				__sb.Append(EventPhases);
				__sb.Append(", ShowRank: ");
				__sb.Append(ShowRank);
				__sb.Append(", UnlockRank: ");
				__sb.Append(UnlockRank);
				__sb.Append(", HideRank: ");
				__sb.Append(HideRank);
				__sb.Append(", TotemAssetId: ");
				__sb.Append(TotemAssetId);
				if (LocalizedDisplay != null && __isset.localizedDisplay) {
					__sb.Append(", LocalizedDisplay: ");
					__sb.Append(LocalizedDisplay);
				}
				__sb.Append(", Display: ");
				// Display is the only nested struct here and is guarded against null before its
				// ToString is called.
				__sb.Append(Display== null ? "<null>" : Display.ToString());
				__sb.Append(", ListHeaderAssetId: ");
				__sb.Append(ListHeaderAssetId);
				__sb.Append(", BattleEnergyId: ");
				__sb.Append(BattleEnergyId);
				__sb.Append(", BattleEnergyCost: ");
				__sb.Append(BattleEnergyCost);
				__sb.Append(", PowerAttackEnergyCost: ");
				__sb.Append(PowerAttackEnergyCost);
				__sb.Append(", PowerAttackDamageMultiplier: ");
				__sb.Append(PowerAttackDamageMultiplier);
				__sb.Append(", BattleEnergyCardOfferId: ");
				__sb.Append(BattleEnergyCardOfferId);
				__sb.Append(", TemplateIds: ");
				__sb.Append(TemplateIds);
				// Optional lists are printed under the same non-null and flag test that Write
				// uses.
				if (TemplatePrefetch != null && __isset.templatePrefetch) {
					__sb.Append(", TemplatePrefetch: ");
					__sb.Append(TemplatePrefetch);
				}
				__sb.Append(", TotemTemplateIds: ");
				__sb.Append(TotemTemplateIds);
				if (TotemTemplatePrefetch != null && __isset.totemTemplatePrefetch) {
					__sb.Append(", TotemTemplatePrefetch: ");
					__sb.Append(TotemTemplatePrefetch);
				}
				__sb.Append(", FriendShareCooldownMinutes: ");
				__sb.Append(FriendShareCooldownMinutes);
				__sb.Append(", MaxRallyFriends: ");
				__sb.Append(MaxRallyFriends);
				__sb.Append(", SituationIds: ");
				__sb.Append(SituationIds);
				__sb.Append(", DisplayCurrencyIds: ");
				__sb.Append(DisplayCurrencyIds);
				__sb.Append(")");
				return __sb.ToString();
			}
		}
	}
}
