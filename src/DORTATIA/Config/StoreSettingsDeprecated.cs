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

	/// <summary>
	/// Holds only the gems store name. No field is required, so an empty struct reads without
	/// error.
	/// </summary>
	[System.Serializable]
	public class StoreSettingsDeprecated : TAbstractBase, TBase
	{
		private string _gemsStore;

		public StoreSettingsDeprecated()
		{
		}

		[DataMember(Index = 10)]
		public string GemsStore
		{
			get
			{
				return _gemsStore;
			}
			set
			{
				// Marks the field present even when the value is null. Write skips nulls anyway.
				__isset.gemsStore = true;
				this._gemsStore = value;
			}
		}

		public Isset __isset;
		[System.Serializable]
		public struct Isset
		{
			public bool gemsStore;
		}

		public void Read(TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				TField field = iprot.ReadFieldBegin();
				if (field.Type == TType.Stop)
				{ 
					break;
				}
				switch (field.ID)
				{
					case 10:
						if (field.Type == TType.String) {
							GemsStore = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Every field except ID 10 is skipped, including ID 10 when its wire type is
					// not a string.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("StoreSettingsDeprecated");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			// When GemsStore is null or was never assigned, only the stop marker is written.
			if (GemsStore != null && __isset.gemsStore) {
				field.Name = "gemsStore";
				field.Type = TType.String;
				field.ID = 10;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(GemsStore);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("StoreSettingsDeprecated(");
			bool __first = true;
			if (GemsStore != null && __isset.gemsStore) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("GemsStore: ");
				__sb.Append(GemsStore);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}

}
