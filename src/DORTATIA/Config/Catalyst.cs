using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;
using Thrift.Collections;

namespace DORTATIA.Config
{
    /// <summary>
    /// Catalyst
    /// </summary>
#if !SILVERLIGHT
    [Serializable]
#endif
    public class Catalyst : IConfigSetup , TBase
    {
        private string _localizedDisplay;
        private string _gachaBoxRevealFXAssetId;

        public Catalyst() {
        }

        public Catalyst(string catalystId, LocalizedString display, string iconAssetId, string description, int displayOrder, int rarityId, List<string> ingredientIds, List<int> ingredientAmounts, string currencyId, int currencyAmount, string gachaRevealFXAssetId) : this() {
          this.CatalystId = catalystId;
          this.Display = display;
          this.IconAssetId = iconAssetId;
          this.Description = description;
          this.DisplayOrder = displayOrder;
          this.RarityId = rarityId;
          this.IngredientIds = ingredientIds;
          this.IngredientAmounts = ingredientAmounts;
          this.CurrencyId = currencyId;
          this.CurrencyAmount = currencyAmount;
          this.GachaRevealFXAssetId = gachaRevealFXAssetId;
        }

        [DataMember(Index = 1)]
        public string CatalystId { get; set; }

        [DataMember(Index = 10)]
        public string LocalizedDisplay {
          get {
            return _localizedDisplay;
          }
          set {
            __isset.localizedDisplay = true;
            this._localizedDisplay = value;
          }
        }

        [DataMember(Index = 15)]
        public LocalizedString Display { get; set; }

        [DataMember(Index = 11)]
        public string IconAssetId { get; set; }

        [DataMember(Index = 12)]
        public string Description { get; set; }

        [DataMember(Index = 13)]
        public int DisplayOrder { get; set; }

        [DataMember(Index = 14)]
        public int RarityId { get; set; }

        [DataMember(Index = 20)]
        public List<string> IngredientIds { get; set; }

        [DataMember(Index = 21)]
        public List<int> IngredientAmounts { get; set; }

        [DataMember(Index = 22)]
        public string CurrencyId { get; set; }

        [DataMember(Index = 23)]
        public int CurrencyAmount { get; set; }

        [DataMember(Index = 30)]
        public string GachaRevealFXAssetId { get; set; }

        [DataMember(Index = 31)]
        public string GachaBoxRevealFXAssetId {
          get {
            return _gachaBoxRevealFXAssetId;
          }
          set {
            __isset.gachaBoxRevealFXAssetId = true;
            this._gachaBoxRevealFXAssetId = value;
          }
        }

        [Serializable]
        public struct Isset {
          public bool localizedDisplay;
          public bool gachaBoxRevealFXAssetId;
        }

        public Isset __isset;

        public Asset CatalystAsset { get; private set; }
        public Currency CraftCurrency { get; private set; }

        public void Setup(Data data) {
          CatalystAsset = data.Assets[IconAssetId];
          CraftCurrency = data.Currencies[CurrencyId];

          var map = new Dictionary<string , int>();
          var old = new List<string>(IngredientIds);
          for (int i = 0; i < IngredientIds.Count; i++) {
            string id = IngredientIds[i];
            if (map.ContainsKey(id)) map[id] += IngredientAmounts[i];
            else map[id] = IngredientAmounts[i];
          }
          IngredientIds.Clear();
          IngredientAmounts.Clear();
          foreach (string id in old) {
            if (IngredientIds.Contains(id)) continue;
            IngredientIds.Add(id);
            IngredientAmounts.Add(map[id]);
          }
        }

        public void Read (TProtocol iprot)
        {
          bool isset_catalystId = false;
          bool isset_display = false;
          bool isset_iconAssetId = false;
          bool isset_description = false;
          bool isset_displayOrder = false;
          bool isset_rarityId = false;
          bool isset_ingredientIds = false;
          bool isset_ingredientAmounts = false;
          bool isset_currencyId = false;
          bool isset_currencyAmount = false;
          bool isset_gachaRevealFXAssetId = false;
          TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == TType.String) {
                  CatalystId = iprot.ReadString();
                  isset_catalystId = true;
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 10:
                if (field.Type == TType.String) {
                  LocalizedDisplay = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 15:
                if (field.Type == TType.Struct) {
                  Display = new LocalizedString();
                  Display.Read(iprot);
                  isset_display = true;
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 11:
                if (field.Type == TType.String) {
                  IconAssetId = iprot.ReadString();
                  isset_iconAssetId = true;
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 12:
                if (field.Type == TType.String) {
                  Description = iprot.ReadString();
                  isset_description = true;
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 13:
                if (field.Type == TType.I32) {
                  DisplayOrder = iprot.ReadI32();
                  isset_displayOrder = true;
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 14:
                if (field.Type == TType.I32) {
                  RarityId = iprot.ReadI32();
                  isset_rarityId = true;
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 20:
                if (field.Type == TType.List) {
                  {
                    IngredientIds = new List<string>();
                    TList _list34 = iprot.ReadListBegin();
                    for( int _i35 = 0; _i35 < _list34.Count; ++_i35)
                    {
                      string _elem36;
                      _elem36 = iprot.ReadString();
                      IngredientIds.Add(_elem36);
                    }
                    iprot.ReadListEnd();
                  }
                  isset_ingredientIds = true;
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 21:
                if (field.Type == TType.List) {
                  {
                    IngredientAmounts = new List<int>();
                    TList _list37 = iprot.ReadListBegin();
                    for( int _i38 = 0; _i38 < _list37.Count; ++_i38)
                    {
                      int _elem39;
                      _elem39 = iprot.ReadI32();
                      IngredientAmounts.Add(_elem39);
                    }
                    iprot.ReadListEnd();
                  }
                  isset_ingredientAmounts = true;
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 22:
                if (field.Type == TType.String) {
                  CurrencyId = iprot.ReadString();
                  isset_currencyId = true;
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 23:
                if (field.Type == TType.I32) {
                  CurrencyAmount = iprot.ReadI32();
                  isset_currencyAmount = true;
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 30:
                if (field.Type == TType.String) {
                  GachaRevealFXAssetId = iprot.ReadString();
                  isset_gachaRevealFXAssetId = true;
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 31:
                if (field.Type == TType.String) {
                  GachaBoxRevealFXAssetId = iprot.ReadString();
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
          if (!isset_catalystId)
            throw new TProtocolException(TProtocolException.INVALID_DATA);
          if (!isset_display)
            throw new TProtocolException(TProtocolException.INVALID_DATA);
          if (!isset_iconAssetId)
            throw new TProtocolException(TProtocolException.INVALID_DATA);
          if (!isset_description)
            throw new TProtocolException(TProtocolException.INVALID_DATA);
          if (!isset_displayOrder)
            throw new TProtocolException(TProtocolException.INVALID_DATA);
          if (!isset_rarityId)
            throw new TProtocolException(TProtocolException.INVALID_DATA);
          if (!isset_ingredientIds)
            throw new TProtocolException(TProtocolException.INVALID_DATA);
          if (!isset_ingredientAmounts)
            throw new TProtocolException(TProtocolException.INVALID_DATA);
          if (!isset_currencyId)
            throw new TProtocolException(TProtocolException.INVALID_DATA);
          if (!isset_currencyAmount)
            throw new TProtocolException(TProtocolException.INVALID_DATA);
          if (!isset_gachaRevealFXAssetId)
            throw new TProtocolException(TProtocolException.INVALID_DATA);
        }

        public void Write(TProtocol oprot) {
          TStruct struc = new TStruct("Catalyst");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          field.Name = "catalystId";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(CatalystId);
          oprot.WriteFieldEnd();
          if (LocalizedDisplay != null && __isset.localizedDisplay) {
            field.Name = "localizedDisplay";
            field.Type = TType.String;
            field.ID = 10;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(LocalizedDisplay);
            oprot.WriteFieldEnd();
          }
          field.Name = "iconAssetId";
          field.Type = TType.String;
          field.ID = 11;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(IconAssetId);
          oprot.WriteFieldEnd();
          field.Name = "description";
          field.Type = TType.String;
          field.ID = 12;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Description);
          oprot.WriteFieldEnd();
          field.Name = "displayOrder";
          field.Type = TType.I32;
          field.ID = 13;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(DisplayOrder);
          oprot.WriteFieldEnd();
          field.Name = "rarityId";
          field.Type = TType.I32;
          field.ID = 14;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(RarityId);
          oprot.WriteFieldEnd();
          field.Name = "display";
          field.Type = TType.Struct;
          field.ID = 15;
          oprot.WriteFieldBegin(field);
          Display.Write(oprot);
          oprot.WriteFieldEnd();
          field.Name = "ingredientIds";
          field.Type = TType.List;
          field.ID = 20;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new TList(TType.String, IngredientIds.Count));
            foreach (string _iter40 in IngredientIds)
            {
              oprot.WriteString(_iter40);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
          field.Name = "ingredientAmounts";
          field.Type = TType.List;
          field.ID = 21;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new TList(TType.I32, IngredientAmounts.Count));
            foreach (int _iter41 in IngredientAmounts)
            {
              oprot.WriteI32(_iter41);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
          field.Name = "currencyId";
          field.Type = TType.String;
          field.ID = 22;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(CurrencyId);
          oprot.WriteFieldEnd();
          field.Name = "currencyAmount";
          field.Type = TType.I32;
          field.ID = 23;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(CurrencyAmount);
          oprot.WriteFieldEnd();
          field.Name = "gachaRevealFXAssetId";
          field.Type = TType.String;
          field.ID = 30;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(GachaRevealFXAssetId);
          oprot.WriteFieldEnd();
          if (GachaBoxRevealFXAssetId != null && __isset.gachaBoxRevealFXAssetId) {
            field.Name = "gachaBoxRevealFXAssetId";
            field.Type = TType.String;
            field.ID = 31;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(GachaBoxRevealFXAssetId);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }

        public override string ToString() {
          StringBuilder __sb = new StringBuilder("Catalyst(");
          __sb.Append(", CatalystId: ");
          __sb.Append(CatalystId);
          if (LocalizedDisplay != null && __isset.localizedDisplay) {
            __sb.Append(", LocalizedDisplay: ");
            __sb.Append(LocalizedDisplay);
          }
          __sb.Append(", Display: ");
          __sb.Append(Display== null ? "<null>" : Display.ToString());
          __sb.Append(", IconAssetId: ");
          __sb.Append(IconAssetId);
          __sb.Append(", Description: ");
          __sb.Append(Description);
          __sb.Append(", DisplayOrder: ");
          __sb.Append(DisplayOrder);
          __sb.Append(", RarityId: ");
          __sb.Append(RarityId);
          __sb.Append(", IngredientIds: ");
          __sb.Append(IngredientIds);
          __sb.Append(", IngredientAmounts: ");
          __sb.Append(IngredientAmounts);
          __sb.Append(", CurrencyId: ");
          __sb.Append(CurrencyId);
          __sb.Append(", CurrencyAmount: ");
          __sb.Append(CurrencyAmount);
          __sb.Append(", GachaRevealFXAssetId: ");
          __sb.Append(GachaRevealFXAssetId);
          if (GachaBoxRevealFXAssetId != null && __isset.gachaBoxRevealFXAssetId) {
            __sb.Append(", GachaBoxRevealFXAssetId: ");
            __sb.Append(GachaBoxRevealFXAssetId);
          }
          __sb.Append(")");
          return __sb.ToString();
        }

    }

}
