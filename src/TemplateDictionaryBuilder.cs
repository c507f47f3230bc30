/*
 * Flattens a Thrift object into a dictionary keyed by dotted paths by acting as a TProtocol:
 * BuildDictionary has the object write itself into the builder, and each write call is forwarded
 * to the ChunkWriter on top of a stack. Writers push and pop one another as structs, fields, lists
 * and maps open and close, and the shared path list tracks where in the object the next value
 * belongs. Primitive values are stored under that path, LocalizedString structs become a
 * LocalizedString built from their first string, and Expression structs are replaced by the lookup
 * entry matching their hash. Read methods only return default values.
 */
using System.Collections.Generic;
using Thrift.Protocol;
using DORTATIA.Config;
using Thrift.Transport;

public class TemplateDictionaryBuilder : TProtocol
{
  /// <summary>
  /// Passed to the base constructor; none of the overrides here use a transport, so every write
  /// ends in memory.
  /// </summary>
  static TTransport nullTransport = null;
  /// <summary>
  /// Output map from path to value; writing to a path already present replaces the earlier value.
  /// </summary>
  public Dictionary<string, object> dictionary;
  /// <summary>
  /// Maps an Expression hash to the Expression stored in place of an Expression struct; it must be
  /// non-null whenever the written object contains one, since ExpressionWriter calls TryGetValue on
  /// it.
  /// </summary>
  public Dictionary<int, Expression> lookup;
  /// <summary>
  /// One segment per open field, list index or map key; index and key segments are bracketed.
  /// </summary>
  private List<string> path = new List<string>();
  /// <summary>
  /// The top writer receives every forwarded call; writers below it take over as the ones above
  /// pop.
  /// </summary>
  private Stack<ChunkWriter> writeStack = new Stack<ChunkWriter>();

  public TemplateDictionaryBuilder(Dictionary<int, Expression> l) : base(nullTransport)
  {
    dictionary = new Dictionary<string, object>();
    lookup = l;
  }

  /// <summary>
  /// For a TutorialAnimatic this yields keys such as "animaticId", "groupId" and "animation"
  /// holding strings and "titleText" holding a LocalizedString; the optional localized texts appear
  /// only when set.
  /// </summary>
  public static Dictionary<string, object> BuildDictionary(TBase obj, Dictionary<int, Expression> lookup = null)
  {
    var builder = new TemplateDictionaryBuilder(lookup);
    obj.Write(builder);
    return builder.dictionary;
  }

  /// <summary>
  /// Joined form of path, recomputed on every push and pop; null until the first push and empty
  /// once every segment is popped.
  /// </summary>
  public string strPath { get; private set; }

  public void PushWriter(ChunkWriter writer)
  {
    writeStack.Push(writer);
  }

  /// <summary>
  /// With no type, pops the top writer and throws on an empty stack. With a type, pops only when
  /// the top writer's exact runtime type matches, and does nothing otherwise or on an empty stack,
  /// which lets struct and collection ends close an enclosing index or value writer only when one
  /// is there. OnPop runs after the removal, so it sees the writer beneath.
  /// </summary>
  public void PopWriter(System.Type type = null)
  {
    if (writeStack.Count == 0)
    {
      if (type == null)
      {
        throw new System.Exception("Chunk writer underflow");
      }
    }
    else if (type != null)
    {
      if (writeStack.Peek().GetType() == type)
      {
        var popped = writeStack.Peek();
        writeStack.Pop();
        popped.OnPop();
      }
    }
    else
    {
      var popped = writeStack.Peek();
      writeStack.Pop();
      popped.OnPop();
    }
  }

  public void PushPath(string name)
  {
    path.Add(name);
    // Joining then dropping the dot before a bracket turns the segments m, [3], x into "m[3].x"
    // rather than "m.[3].x".
    strPath = string.Join(".", path.ToArray()).Replace(".[", "[");
  }

  public void PopPath()
  {
    path.RemoveAt(path.Count - 1);
    strPath = string.Join(".", path.ToArray()).Replace(".[", "[");
  }

  public override void WriteMessageBegin(TMessage message)
  {
  }

  public override void WriteMessageEnd()
  {
  }

  /// <summary>
  /// The first struct has no enclosing writer, so it gets a root StructWriter; nested structs go to
  /// the current writer, which picks a writer type by struct name.
  /// </summary>
  public override void WriteStructBegin(TStruct struc)
  {
    if (writeStack.Count == 0)
    {
      PushWriter(new StructWriter(this, struc));
    }
    else
    {
      writeStack.Peek().WriteStructBegin(struc);
    }
  }

  public override void WriteStructEnd()
  {
    writeStack.Peek().WriteStructEnd();
  }

  public override void WriteFieldBegin(TField field)
  {
    writeStack.Peek().WriteFieldBegin(field);
  }

  public override void WriteFieldEnd()
  {
    writeStack.Peek().WriteFieldEnd();
  }

  /// <summary>
  /// Fields are closed by WriteFieldEnd, so the stop marker needs no handling.
  /// </summary>
  public override void WriteFieldStop()
  {
  }

  public override void WriteMapBegin(TMap map)
  {
    writeStack.Peek().WriteMapBegin(map);
  }

  public override void WriteMapEnd()
  {
    writeStack.Peek().WriteMapEnd();
  }

  public override void WriteListBegin(TList list)
  {
    writeStack.Peek().WriteListBegin(list);
  }

  public override void WriteListEnd()
  {
    writeStack.Peek().WriteListEnd();
  }

  public override void WriteSetBegin(TSet set)
  {
    writeStack.Peek().WriteSetBegin(set);
  }

  public override void WriteSetEnd()
  {
    writeStack.Peek().WriteSetEnd();
  }

  public override void WriteBool(bool b)
  {
    writeStack.Peek().WriteBool(b);
  }

  public override void WriteByte(sbyte b)
  {
    writeStack.Peek().WriteByte(b);
  }

  public override void WriteI16(short i16)
  {
    writeStack.Peek().WriteI16(i16);
  }

  public override void WriteI32(int i32)
  {
    writeStack.Peek().WriteI32(i32);
  }

  public override void WriteI64(long i64)
  {
    writeStack.Peek().WriteI64(i64);
  }

  public override void WriteDouble(double d)
  {
    writeStack.Peek().WriteDouble(d);
  }

  /// <summary>
  /// Binary values are dropped here without reaching any writer, so they never produce an entry.
  /// </summary>
  public override void WriteBinary(byte[] b)
  {
  }

  public override void WriteString(string s)
  {
    writeStack.Peek().WriteString(s);
  }

  /// <summary>
  /// Every read method returns an empty or zero value and consumes nothing.
  /// </summary>
  public override TMessage ReadMessageBegin()
  {
    return new TMessage();
  }

  public override void ReadMessageEnd()
  {
  }

  public override TStruct ReadStructBegin()
  {
    return new TStruct();
  }

  public override void ReadStructEnd()
  {
  }

  public override TField ReadFieldBegin()
  {
    return new TField();
  }

  public override void ReadFieldEnd()
  {
  }

  public override TMap ReadMapBegin()
  {
    return new TMap();
  }

  public override void ReadMapEnd()
  {
  }

  public override TList ReadListBegin()
  {
    return new TList();
  }

  public override void ReadListEnd()
  {
  }

  public override TSet ReadSetBegin()
  {
    return new TSet();
  }

  public override void ReadSetEnd()
  {
  }

  public override bool ReadBool()
  {
    return false;
  }

  public override sbyte ReadByte()
  {
    return 0;
  }

  public override short ReadI16()
  {
    return 0;
  }

  public override int ReadI32()
  {
    return 0;
  }

  public override long ReadI64()
  {
    return 0;
  }

  public override double ReadDouble()
  {
    return 0;
  }

  public override byte[] ReadBinary()
  {
    return null;
  }

  /// <summary>
  /// Primitive writes are ignored by default. Only writers that override them (FieldWriter,
  /// IndexWriter, ValueWriter) record values.
  /// </summary>
  public abstract class ChunkWriter
  {
    public TemplateDictionaryBuilder builder { get; private set; }

    public ChunkWriter(TemplateDictionaryBuilder b)
    {
      builder = b;
    }

    public virtual void OnPop()
    {
    }

    /// <summary>
    /// Matches on the Thrift struct name, so only structs written under the names LocalizedString
    /// or Expression get special handling.
    /// </summary>
    public virtual void WriteStructBegin(TStruct struc)
    {
      switch (struc.Name)
      {
        case "LocalizedString":
          builder.PushWriter(new LocalizedStringWriter(builder, struc));
          break;
        case "Expression":
          builder.PushWriter(new ExpressionWriter(builder, struc));
          break;
        default:
          builder.PushWriter(new StructWriter(builder, struc));
          break;
      }
    }

    public virtual void WriteStructEnd()
    {
      builder.PopWriter();
    }

    public virtual void WriteFieldBegin(TField field)
    {
      builder.PushWriter(new FieldWriter(builder, field));
    }

    public virtual void WriteFieldEnd()
    {
      builder.PopWriter();
    }

    public virtual void WriteMapBegin(TMap map)
    {
      // The MapWriter pushes itself beneath its entry writers.
      new MapWriter(builder, map);
    }

    /// <summary>
    /// Pops the MapWriter, each call removing its writer only if it is on top; the last call closes
    /// the ValueWriter that held this map when the map is itself a value in another map.
    /// </summary>
    public virtual void WriteMapEnd()
    {
      builder.PopWriter(typeof(ValueWriter));
      builder.PopWriter(typeof(MapWriter));
      builder.PopWriter(typeof(ValueWriter));
    }

    public virtual void WriteListBegin(TList list)
    {
      // For three elements the stack afterwards reads ListWriter, IndexWriter 2, IndexWriter 1,
      // IndexWriter 0 on top, with "[0]" already on the path.
      var l = new ListWriter(builder, list);
      builder.PushWriter(l);
      l.PushIndices();
    }

    public virtual void WriteListEnd()
    {
      // Pops the ListWriter once every IndexWriter has gone, then closes the enclosing ValueWriter
      // if the list was a map value.
      builder.PopWriter();
      builder.PopWriter(typeof(ValueWriter));
    }

    public virtual void WriteSetBegin(TSet set)
    {
      // SetWriter swallows the elements, so sets produce no entries for primitive members.
      builder.PushWriter(new SetWriter(builder, set));
    }

    public virtual void WriteSetEnd()
    {
      builder.PopWriter();
      builder.PopWriter(typeof(ValueWriter));
    }

    public virtual void WriteBool(bool b)
    {
    }

    public virtual void WriteByte(sbyte b)
    {
    }

    public virtual void WriteI16(short i16)
    {
    }

    public virtual void WriteI32(int i32)
    {
    }

    public virtual void WriteI64(long i64)
    {
    }

    public virtual void WriteDouble(double d)
    {
    }

    public virtual void WriteBinary(byte[] b)
    {
    }

    public virtual void WriteString(string s)
    {
    }
  }

  private class LocalizedStringWriter : ChunkWriter
  {
    /// <summary>
    /// Holds the first string written inside the struct; later strings are ignored, and it stays
    /// null if none is written.
    /// </summary>
    string key = null;

    public LocalizedStringWriter(TemplateDictionaryBuilder b, TStruct struc) : base(b)
    {
    }

    /// <summary>
    /// Field markers are ignored, so inner field names never join the path and the result sits at
    /// the path of the field, index or key holding the struct.
    /// </summary>
    public override void WriteFieldBegin(TField field)
    {
    }

    public override void WriteString(string s)
    {
      if (key == null)
      {
        key = s;
      }
    }

    public override void WriteFieldEnd()
    {
    }

    public override void WriteStructEnd()
    {
      builder.dictionary[builder.strPath] = new LocalizedString(key);
      // Then closes an enclosing IndexWriter or ValueWriter, if one is on top, so the next list
      // element or map entry can follow.
      builder.PopWriter();
      builder.PopWriter(typeof(IndexWriter));
      builder.PopWriter(typeof(ValueWriter));
    }
  }

  private class ExpressionWriter : ChunkWriter
  {
    /// <summary>
    /// Stays 0 until a field named hash begins; -1 then marks that the next 32-bit value is the
    /// hash.
    /// </summary>
    int key = 0;

    public ExpressionWriter(TemplateDictionaryBuilder b, TStruct struc) : base(b)
    {
    }

    public override void WriteFieldBegin(TField field)
    {
      if (field.Name == "hash")
      {
        key = -1;
      }
    }

    public override void WriteI32(int i32)
    {
      if (key == -1)
      {
        key = i32;
      }
    }

    public override void WriteFieldEnd()
    {
    }

    public override void WriteStructEnd()
    {
      Expression expression;
      // A hash absent from lookup leaves no entry for this path.
      if (builder.lookup.TryGetValue(key, out expression))
      {
        builder.dictionary[builder.strPath] = expression;
      }
      builder.PopWriter();
      builder.PopWriter(typeof(IndexWriter));
      builder.PopWriter(typeof(ValueWriter));
    }
  }

  private class StructWriter : ChunkWriter
  {
    public StructWriter(TemplateDictionaryBuilder b, TStruct struc) : base(b)
    {
    }

    /// <summary>
    /// As a list element, popping the IndexWriter moves the path to the next index; as a map value,
    /// popping the ValueWriter removes the key segment.
    /// </summary>
    public override void WriteStructEnd()
    {
      builder.PopWriter();
      builder.PopWriter(typeof(IndexWriter));
      builder.PopWriter(typeof(ValueWriter));
    }
  }

  private class FieldWriter : ChunkWriter
  {
    public FieldWriter(TemplateDictionaryBuilder b, TField field) : base(b)
    {
      // The field name becomes the next path segment and stays until this writer pops.
      builder.PushPath(field.Name);
    }

    public override void OnPop()
    {
      builder.PopPath();
    }

    public override void WriteBool(bool b)
    {
      builder.dictionary[builder.strPath] = b;
    }

    public override void WriteByte(sbyte b)
    {
      builder.dictionary[builder.strPath] = b;
    }

    public override void WriteI16(short i16)
    {
      // Integer widths are stored as double, so an i16 of 5 becomes 5.0; bools and bytes keep
      // their own types.
      builder.dictionary[builder.strPath] = (double)i16;
    }

    public override void WriteI32(int i32)
    {
      builder.dictionary[builder.strPath] = (double)i32;
    }

    public override void WriteI64(long i64)
    {
      builder.dictionary[builder.strPath] = (double)i64;
    }

    public override void WriteDouble(double d)
    {
      builder.dictionary[builder.strPath] = d;
    }

    public override void WriteString(string s)
    {
      builder.dictionary[builder.strPath] = s;
    }
  }

  private class MapWriter : ChunkWriter
  {
    /// <summary>
    /// Only integer and string keys can become path segments; any other key type throws
    /// ArgumentOutOfRangeException before anything is pushed.
    /// </summary>
    public MapWriter(TemplateDictionaryBuilder b, TMap map) : base(b)
    {
      switch (map.KeyType)
      {
        case TType.I16:
        case TType.I32:
        case TType.I64:
        case TType.String:
          break;
        default:
          throw new System.ArgumentOutOfRangeException();
      }

      builder.PushWriter(this);

      // Each pair is pushed value first so its KeyWriter sits above its ValueWriter; for two
      // entries the stack reads MapWriter, ValueWriter, KeyWriter, ValueWriter, KeyWriter.
      for (int i = 0, l = map.Count; i < l; ++i)
      {
        builder.PushWriter(new ValueWriter(builder));
        builder.PushWriter(new KeyWriter(this));
      }
    }
  }

  private class KeyWriter : ChunkWriter
  {
    public KeyWriter(MapWriter mw) : base(mw.builder)
    {
    }

    /// <summary>
    /// A key of 7 pushes "[7]", so a value under map field m lands at "m[7]"; popping the KeyWriter
    /// then exposes the ValueWriter for that entry.
    /// </summary>
    void SetKey(string key)
    {
      builder.PopWriter(typeof(ValueWriter));
      builder.PushPath("[" + key + "]");
      builder.PopWriter();
    }

    public override void WriteI16(short i16)
    {
      SetKey(i16.ToString());
    }

    public override void WriteI32(int i32)
    {
      SetKey(i32.ToString());
    }

    public override void WriteI64(long i64)
    {
      SetKey(i64.ToString());
    }

    public override void WriteString(string s)
    {
      SetKey(s);
    }
  }

  private class ValueWriter : ChunkWriter
  {
    public ValueWriter(TemplateDictionaryBuilder b) : base(b)
    {
    }

    /// <summary>
    /// Removes the key segment pushed by the KeyWriter that sat above it.
    /// </summary>
    public override void OnPop()
    {
      builder.PopPath();
    }

    public override void WriteBool(bool b)
    {
      // A primitive value completes the entry, so the writer pops itself straight away.
      builder.dictionary[builder.strPath] = b;
      builder.PopWriter();
    }

    public override void WriteByte(sbyte b)
    {
      builder.dictionary[builder.strPath] = b;
      builder.PopWriter();
    }

    public override void WriteI16(short i16)
    {
      builder.dictionary[builder.strPath] = (double)i16;
      builder.PopWriter();
    }

    public override void WriteI32(int i32)
    {
      builder.dictionary[builder.strPath] = (double)i32;
      builder.PopWriter();
    }

    public override void WriteI64(long i64)
    {
      builder.dictionary[builder.strPath] = (double)i64;
      builder.PopWriter();
    }

    public override void WriteDouble(double d)
    {
      builder.dictionary[builder.strPath] = d;
      builder.PopWriter();
    }

    public override void WriteString(string s)
    {
      builder.dictionary[builder.strPath] = s;
      builder.PopWriter();
    }
  }

  private class ListWriter : ChunkWriter
  {
    TList list;

    public ListWriter(TemplateDictionaryBuilder b, TList l) : base(b)
    {
      list = l;
    }

    public void PushIndices()
    {
      // Pushing from the last index down leaves index 0 on top, and only it gets its segment now;
      // each later index adds its own when the one above pops.
      for (int i = list.Count - 1; i >= 0; --i)
      {
        var iw = new IndexWriter(builder, i);
        builder.PushWriter(iw);
        if (i == 0)
        {
          iw.SetKey();
        }
      }
    }
  }

  private class IndexWriter : ChunkWriter
  {
    int index;

    public IndexWriter(TemplateDictionaryBuilder b, int i) : base(b)
    {
      index = i;
    }

    /// <summary>
    /// Swaps this index's segment for the next: after "[0]" is removed, the IndexWriter for 1 below
    /// pushes "[1]". The ListWriter under the last index ends the chain.
    /// </summary>
    public override void OnPop()
    {
      builder.PopPath();
      var next = builder.writeStack.Peek();
      if (next is IndexWriter)
      {
        (next as IndexWriter).SetKey();
      }
    }

    public void SetKey()
    {
      builder.PushPath("[" + index.ToString() + "]");
    }

    public override void WriteBool(bool b)
    {
      // A primitive element is complete once written, so the writer pops and the path moves to the
      // next index.
      builder.dictionary[builder.strPath] = b;
      builder.PopWriter();
    }

    public override void WriteByte(sbyte b)
    {
      builder.dictionary[builder.strPath] = b;
      builder.PopWriter();
    }

    public override void WriteI16(short i16)
    {
      builder.dictionary[builder.strPath] = (double)i16;
      builder.PopWriter();
    }

    public override void WriteI32(int i32)
    {
      builder.dictionary[builder.strPath] = (double)i32;
      builder.PopWriter();
    }

    public override void WriteI64(long i64)
    {
      builder.dictionary[builder.strPath] = (double)i64;
      builder.PopWriter();
    }

    public override void WriteDouble(double d)
    {
      builder.dictionary[builder.strPath] = d;
      builder.PopWriter();
    }

    public override void WriteString(string s)
    {
      builder.dictionary[builder.strPath] = s;
      builder.PopWriter();
    }
  }

  private class SetWriter : ChunkWriter
  {
    /// <summary>
    /// Discards primitive values and field, list and map markers while on top; the base handlers
    /// still run for struct begins, set begins and set end.
    /// </summary>
    public SetWriter(TemplateDictionaryBuilder b, TSet set) : base(b)
    {
    }

    public override void WriteStructEnd()
    {
    }

    public override void WriteFieldBegin(TField field)
    {
    }

    public override void WriteFieldEnd()
    {
    }

    public override void WriteMapBegin(TMap map)
    {
    }

    public override void WriteMapEnd()
    {
    }

    public override void WriteListBegin(TList list)
    {
    }

    public override void WriteListEnd()
    {
    }

    public override void WriteBool(bool b)
    {
    }

    public override void WriteByte(sbyte b)
    {
    }

    public override void WriteI16(short i16)
    {
    }

    public override void WriteI32(int i32)
    {
    }

    public override void WriteI64(long i64)
    {
    }

    public override void WriteDouble(double d)
    {
    }

    public override void WriteBinary(byte[] b)
    {
    }

    public override void WriteString(string s)
    {
    }
  }
}
