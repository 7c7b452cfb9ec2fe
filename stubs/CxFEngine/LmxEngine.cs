// Stands in for the native LMX CxF binding libraries (CxF3 core with its colour-page resource, CxF2, and the
// ZenviraLive and SpotInkCharacterisation custom resources) that the SWIG wrappers of 007, 008, 013 and 020 call.
// Those libraries are not in the repo. Each wrapper's generated PINVOKE class hands every entry point to one
// LmxEngine by name ("<Type>_<op>_<Member>[__SWIG_n]", "new_<Type>", "delete_<Type>"); the engine keeps the
// document as an XML tree and does what the name says, reading member kinds (text, number, child element, list,
// choice, enum) off the wrapper classes by reflection.
// Limits, unlike the native library: no XSD validation (is_occurs_ok only checks that the members the wrapper
// marks as needed, those with no isset_, and the element's own list of values are present), new elements are appended
// in call order rather than schema order, members are attributes or elements by a small name table (reads accept
// either), the CxF2 namespace is an assumption, and an alternative of a choice that is a list holds one item per
// choice. Entry points the jobs do not reach (xml reader and stream overloads, module helper functions, most
// convenience getters) set a NotSupportedException as the wrappers' pending exception and return
// ELMX_UNDEFINED_ERROR where the entry point returns an error code.
namespace CxFEngine {
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

public class LmxEngine {
  const int ELMX_OK = 0, ELMX_NO_FILE = 1, ELMX_ELEMENT_NOT_FOUND = 16, ELMX_NOT_WELL_FORMED = 23, ELMX_UNDEFINED_ERROR = 42;
  static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
  static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
  // CxF3 members held as attributes (all others are elements, except lower-case names of the custom resources).
  static readonly HashSet<string> AttrNames = new HashSet<string> { "ObjectType", "Name", "Id", "GUID", "ColorSpecification", "StartWL", "Increment", "Value" };
  static readonly string[] Ops = { "is_occurs_ok", "getenum", "setenum", "getchosen", "isset", "unset", "size", "append", "back", "insert",
    "delete", "clear", "assign", "get", "set", "select", "setnil", "isnil", "clone", "swap", "reset", "marshal", "unmarshal", "to_XML",
    "fromString", "loadFile", "loadString", "writeFile", "writeString" };

  [ThreadStatic] static Exception pending;
  static readonly object gate = new object();
  static readonly Dictionary<long, XObject> nodes = new Dictionary<long, XObject>();
  static long last;

  readonly XNamespace xmlns;
  readonly string prefix;
  readonly Dictionary<string, Type> types;
  readonly List<string> typeNames;
  readonly Dictionary<string, string> typeOf = new Dictionary<string, string>();

  public static bool Pending { get { return pending != null; } }
  public static Exception Retrieve() { Exception e = pending; pending = null; return e; }
  public static void Set(Exception e) { pending = e; }

  public LmxEngine(Type pinvoke, string xmlns, string prefix) {
    this.xmlns = xmlns;
    this.prefix = prefix;
    types = pinvoke.Assembly.GetTypes().Where(t => t.Namespace == pinvoke.Namespace && t.IsClass && !t.IsNested).ToDictionary(t => t.Name);
    typeNames = types.Keys.OrderByDescending(k => k.Length).ToList();
  }

  public IntPtr P(object[] a, [CallerMemberName] string n = null) { return R<IntPtr>(a, n); }
  public int I(object[] a, [CallerMemberName] string n = null) { return R<int>(a, n); }
  public bool B(object[] a, [CallerMemberName] string n = null) { return R<bool>(a, n); }
  public double D(object[] a, [CallerMemberName] string n = null) { return R<double>(a, n); }
  public uint U(object[] a, [CallerMemberName] string n = null) { return R<uint>(a, n); }
  public void V(object[] a, [CallerMemberName] string n = null) { R<object>(a, n); }

  public T R<T>(object[] a, [CallerMemberName] string n = null) {
    object r;
    // A pending error belongs to the call that raised it: wrappers of calls that answer an error code never retrieve it.
    pending = null;
    try {
      r = Run(Regex.Replace(n, "__SWIG_[0-9]+$", ""), a);
    } catch (Exception e) {
      pending = e is NotSupportedException ? e : new NotSupportedException("LMX stand-in: " + n + ": " + e.Message, e);
      r = typeof(T) == typeof(int) ? (object)ELMX_UNDEFINED_ERROR : typeof(T) == typeof(IntPtr) && ReturnsText(n) ? "" : null;
    }
    return Conv<T>(r);
  }

  // The wrapper class an entry point belongs to: the longest class name that prefixes it.
  string TypeOf(string n) {
    string t;
    lock (typeOf) {
      if (!typeOf.TryGetValue(n, out t)) {
        t = typeNames.FirstOrDefault(x => n.StartsWith(x + "_", StringComparison.Ordinal));
        typeOf[n] = t;
      }
    }
    return t;
  }

  // Whether the wrapper method behind an entry point reads a string back (it then frees the BSTR it gets).
  bool ReturnsText(string n) {
    string t = TypeOf(n);
    string m = t == null ? null : Regex.Replace(n.Substring(t.Length + 1), "__SWIG_[0-9]+$", "");
    return m != null && Methods(types[t]).Any(x => x.Name == m && x.ReturnType == typeof(string));
  }

  static T Conv<T>(object r) {
    Type t = typeof(T);
    if (t == typeof(object)) return default(T);
    if (t == typeof(IntPtr)) return (T)(object)(r is IntPtr ? (IntPtr)r : r is string ? Marshal.StringToBSTR((string)r) : IntPtr.Zero);
    if (r == null) return default(T);
    if (t == typeof(string)) return (T)(object)Convert.ToString(r, Inv);
    string s = r as string;
    if (s != null) {
      s = s.Trim();
      if (t == typeof(bool)) return (T)(object)(s == "true" || s == "1");
      if (s.Length == 0) return default(T);
      return (T)Convert.ChangeType(double.Parse(s, NumberStyles.Float, Inv), t, Inv);
    }
    return (T)Convert.ChangeType(r, t, Inv);
  }

  // ---- handles -------------------------------------------------------------------------------------------
  static IntPtr Put(XObject o) {
    if (o == null) return IntPtr.Zero;
    lock (gate) { nodes[++last] = o; return new IntPtr(last); }
  }

  static XObject Get(object a) {
    IntPtr p = a is HandleRef ? ((HandleRef)a).Handle : a is IntPtr ? (IntPtr)a : IntPtr.Zero;
    XObject o;
    lock (gate) { nodes.TryGetValue(p.ToInt64(), out o); }
    if (o == null) throw new NotSupportedException("LMX stand-in: null or deleted object");
    return o;
  }

  static XElement El(object a) {
    XElement e = Get(a) as XElement;
    if (e == null) throw new NotSupportedException("LMX stand-in: simple value used as an element");
    return e;
  }

  static string Text(XObject o) { return o is XAttribute ? ((XAttribute)o).Value : ((XElement)o).Value; }

  static void SetText(XObject o, string v) {
    if (o is XAttribute) ((XAttribute)o).Value = v; else ((XElement)o).Value = v;
  }

  static string Fmt(object v) {
    if (v is double) return XmlConvert.ToString((double)v);
    if (v is float) return XmlConvert.ToString((float)v);
    if (v is bool) return (bool)v ? "true" : "false";
    return Convert.ToString(v, Inv);
  }

  void Overwrite(XObject target, XObject src) {
    if (target is XAttribute || src is XAttribute) { SetText(target, Text(src)); return; }
    XElement t = (XElement)target, s = (XElement)src;
    if (ReferenceEquals(t, s)) return;
    s = Adopt(new XElement(s), t.Name.Namespace);
    t.ReplaceAttributes(s.Attributes());
    t.ReplaceNodes(s.Nodes());
  }

  // Elements made on their own carry the module namespace; placed into a resource with another namespace
  // (the colour page in CxF3), they take that namespace.
  XElement Adopt(XElement x, XNamespace ns) {
    if (ns != xmlns) {
      foreach (XElement d in x.DescendantsAndSelf().Where(d => d.Name.Namespace == xmlns)) d.Name = ns + d.Name.LocalName;
    }
    return x;
  }

  static void LoadInto(XElement target, XElement parsed) {
    target.Name = parsed.Name;
    target.ReplaceAttributes(parsed.Attributes());
    target.ReplaceNodes(parsed.Nodes());
  }

  static XElement Parse(string xml) {
    XmlReaderSettings settings = new XmlReaderSettings { XmlResolver = null, DtdProcessing = DtdProcessing.Prohibit };
    using (XmlReader reader = XmlReader.Create(new StringReader(xml), settings)) {
      return XElement.Load(reader);
    }
  }

  string Serialise(XElement e) {
    XElement copy = new XElement(e);
    // A choice holder left without an alternative (e.g. a colour value the caller skipped) writes nothing.
    foreach (XElement holder in copy.Descendants().Where(x => IsHolder(x.Name.LocalName)).ToList()) holder.Remove();
    if (copy.Name.Namespace != XNamespace.None && copy.GetPrefixOfNamespace(copy.Name.Namespace) == null
        && copy.Attribute("xmlns") == null && e.Parent == null) {
      copy.SetAttributeValue(XNamespace.Xmlns + (copy.Name.Namespace == xmlns ? prefix : "cp"), copy.Name.NamespaceName);
    }
    if (copy.DescendantsAndSelf().Attributes(Xsi + "nil").Any() && copy.GetPrefixOfNamespace(Xsi) == null) {
      copy.SetAttributeValue(XNamespace.Xmlns + "xsi", Xsi.NamespaceName);
    }
    StringBuilder sb = new StringBuilder();
    XmlWriterSettings settings = new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true };
    using (XmlWriter w = XmlWriter.Create(new StringWriter(sb), settings)) {
      copy.WriteTo(w);
    }
    return sb.ToString();
  }

  // ---- reflection over the wrapper classes ---------------------------------------------------------------
  static bool IsHolder(string t) {
    return t.StartsWith("inner_") || t.StartsWith("anon_") || t.StartsWith("sg_") || (t.EndsWith("Choice") && t != "GeometryChoice");
  }

  // The element names a choice type can hold, read off its nested elmx_chosen enum; null means any element.
  static Type Chosen(Type t) { return t == null ? null : t.GetNestedType("elmx_chosen"); }

  static bool InChoice(Type holder, XElement x) {
    if (x.Annotation<Placeholder>() != null) return true;
    Type en = Chosen(holder);
    return en == null || Enum.GetNames(en).Contains("E" + x.Name.LocalName);
  }

  static readonly Dictionary<Type, MethodInfo[]> methods = new Dictionary<Type, MethodInfo[]>();

  static MethodInfo[] Methods(Type t) {
    MethodInfo[] ms;
    lock (methods) {
      if (!methods.TryGetValue(t, out ms)) methods[t] = ms = t.GetMethods();
    }
    return ms;
  }

  static Type MemberType(Type t, string m) {
    MethodInfo[] ms = Methods(t);
    MethodInfo g = ms.FirstOrDefault(x => x.Name == "get_" + m && x.ReturnType != typeof(void))
      ?? ms.FirstOrDefault(x => x.Name == "back_" + m);
    if (g != null) return g.ReturnType;
    MethodInfo s = ms.FirstOrDefault(x => (x.Name == "set_" + m || x.Name == "append_" + m) && x.GetParameters().Length > 0);
    return s != null ? s.GetParameters().Last().ParameterType : typeof(string);
  }

  static bool IsOwn(Type t, string m) {
    for (Type b = t; b != null && b != typeof(object); b = b.BaseType) {
      if (b.Name == m) return true;
    }
    return false;
  }

  static string EnumText(string member) {
    int k = member.IndexOf("__", StringComparison.Ordinal);
    if (k < 0) return null;
    return member.Substring(k + 2).Replace("_dot_", ".").Replace("_slash_", "/").Replace("_minus_", "-").Replace("_space_", " ");
  }

  string ElemName(string t) { return t.StartsWith("c_") ? t.Substring(2) : t; }

  XNamespace NsFor(string t) {
    return t == "ColorPage" ? "http://privilio.com/CxF3-colorpage" : xmlns;
  }

  // ---- members -------------------------------------------------------------------------------------------
  class Placeholder { }

  static bool IsAttr(XElement e, string m, Type mt, bool own) {
    if (e.Attribute(m) != null) return true;
    if (e.Elements().Any(x => x.Name.LocalName == m)) return false;
    bool simple = mt == typeof(string) || mt.IsPrimitive || mt.Name.StartsWith("c_");
    return simple && (own || AttrNames.Contains(m) || char.IsLower(m[0]));
  }

  static List<XElement> Items(XElement e, string m, Type mt) {
    if (mt.IsClass && IsHolder(mt.Name)) return e.Elements().Where(x => InChoice(mt, x)).ToList();
    return e.Elements().Where(x => x.Name.LocalName == m).ToList();
  }

  static XObject Find(XElement e, string m, Type mt) {
    XAttribute a = e.Attribute(m);
    if (a != null) return a;
    return Items(e, m, mt).FirstOrDefault();
  }

  static XElement NewItem(XElement e, string m, Type mt) {
    XElement x = new XElement(e.Name.Namespace + m);
    if (mt.IsClass && IsHolder(mt.Name)) x.AddAnnotation(new Placeholder());
    return x;
  }

  static XObject Make(XElement e, string m, Type mt, bool own = false) {
    XObject o = Find(e, m, mt);
    if (o != null) return o;
    if (IsAttr(e, m, mt, own)) {
      e.SetAttributeValue(m, "");
      return e.Attribute(m);
    }
    XElement x = NewItem(e, m, mt);
    e.Add(x);
    return x;
  }

  static object Value(XObject o, Type mt) {
    if (o == null) return mt == typeof(string) ? "" : null;
    if (mt == typeof(string) || mt.IsPrimitive) return Text(o);
    return Put(o);
  }

  static int EnumValue(Type en, string text) {
    foreach (FieldInfo f in en.GetFields(BindingFlags.Public | BindingFlags.Static)) {
      if (EnumText(f.Name) == text) return System.Convert.ToInt32(f.GetValue(null), Inv);
    }
    return 0;
  }

  static string EnumName(Type en, int v) {
    foreach (FieldInfo f in en.GetFields(BindingFlags.Public | BindingFlags.Static)) {
      if (System.Convert.ToInt32(f.GetValue(null), Inv) == v) return EnumText(f.Name);
    }
    return null;
  }

  // The element's own text, leaving its child elements alone.
  static string OwnText(XElement e) { return string.Concat(e.Nodes().OfType<XText>().Select(t => t.Value)); }

  static void SetOwnText(XElement e, string v) {
    foreach (XText t in e.Nodes().OfType<XText>().ToList()) t.Remove();
    e.AddFirst(new XText(v));
  }

  static bool HasOwnContent(Type t) {
    return Methods(t).Any(x => x.Name.StartsWith("get_") && IsOwn(t, x.Name.Substring(4)));
  }

  static List<string> Tokens(XElement e) {
    return OwnText(e).Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
  }

  static void SetTokens(XElement e, List<string> tokens) { SetOwnText(e, string.Join(" ", tokens)); }

  // ---- dispatch ------------------------------------------------------------------------------------------
  object Run(string n, object[] a) {
    if (n.EndsWith("Upcast")) return a[0];
    if (n.StartsWith("new_")) return New(n.Substring(4), a);
    if (n.StartsWith("delete_")) {
      IntPtr p = ((HandleRef)a[0]).Handle;
      lock (gate) { nodes.Remove(p.ToInt64()); }
      return null;
    }
    string t = TypeOf(n);
    if (t == null) throw new NotSupportedException("LMX stand-in: " + n + " is not supported");
    string rest = n.Substring(t.Length + 1);
    if (t == "CxF" && xmlns.NamespaceName.EndsWith("CxF3-core")) {
      object r;
      if (Convenience(rest, a, out r)) return r;
    }
    if (t == "XMLDocumentResult" && (rest == "getXmlDocument" || rest == "getElmxError")) {
      XElement d = El(a[0]);
      return rest == "getXmlDocument" ? (object)d.Value : (int)d.Attribute("error");
    }
    if (t.StartsWith("c_") && t != "c_any_info" && ValueClass(t, rest, a, out object v)) return v;
    string op = Ops.FirstOrDefault(o => rest == o || rest.StartsWith(o + "_"));
    if (op == null) throw new NotSupportedException("LMX stand-in: " + n + " is not supported");
    string m = rest.Length > op.Length ? rest.Substring(op.Length + 1) : null;
    return Member(types[t], op, m, a, n);
  }

  object New(string t, object[] a) {
    if (a.Length == 1 && a[0] is HandleRef) return Put(Copy(Get(a[0])));
    if (t == "XMLDocumentResult") return Put(DocumentResult((string)a[0], (int)a[1]));
    XElement e = new XElement(NsFor(t) + ElemName(t));
    if (a.Length == 0) return Put(e);
    if (a.Length == 1 && t.StartsWith("c_") && !(a[0] is HandleRef)) {
      e.Value = Fmt(a[0]);
      return Put(e);
    }
    throw new NotSupportedException("LMX stand-in: new_" + t + " with these arguments is not supported");
  }

  // The CxF2 writeString result: the document text with its error code.
  static XElement DocumentResult(string xml, int error) { return new XElement("XMLDocumentResult", new XAttribute("error", error), xml); }

  static XObject Copy(XObject o) { return o is XElement ? (XObject)new XElement((XElement)o) : new XElement("value", Text(o)); }

  object Member(Type tt, string op, string m, object[] a, string n) {
    XElement e = El(a[0]);
    object[] args = a.Skip(1).ToArray();
    switch (op) {
      case "is_occurs_ok": return OccursOk(tt, e);
      case "clone": return Put(new XElement(e));
      case "swap": {
        XElement o = El(args[0]), tmp = new XElement(e);
        LoadInto(e, new XElement(o));
        LoadInto(o, tmp);
        return null;
      }
      case "reset": e.RemoveAll(); return null;
      case "to_XML": return Serialise(e);
      case "writeString":
        if (Methods(tt).Any(x => x.Name == "writeString" && x.ReturnType == typeof(string))) return Serialise(e);
        return Put(DocumentResult(Serialise(e), ELMX_OK));
      case "fromString":
      case "loadString": return Load(e, () => args[0] as string, false);
      case "loadFile": return Load(e, () => File.ReadAllText((string)args[0]), true);
      case "writeFile":
      case "marshal":
        if (!(args[0] is string)) throw new NotSupportedException("LMX stand-in: " + n + " to a stream is not supported");
        File.WriteAllText((string)args[0], "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" + Serialise(e), new UTF8Encoding(false));
        return ELMX_OK;
      case "unmarshal":
        if (args.Length >= 2 && args[0] is string && args[1] is uint) return Load(e, () => (string)args[0], false);
        if (args.Length >= 1 && args[0] is string) return Load(e, () => File.ReadAllText((string)args[0]), true);
        throw new NotSupportedException("LMX stand-in: " + n + " from a reader is not supported");
    }
    if (IsHolder(tt.Name) && m != null && Chosen(tt) != null && Enum.GetNames(Chosen(tt)).Contains("E" + m)) {
      return Choice(e, op, m, args, n);
    }
    if (op == "getchosen") {
      Type en = Chosen(tt);
      XElement c = IsHolder(tt.Name) ? e : e.Elements().FirstOrDefault(x => Enum.GetNames(en).Contains("E" + x.Name.LocalName));
      string name = c == null || c.Annotation<Placeholder>() != null ? "choice_not_set" : c.Name.LocalName;
      return Enum.GetNames(en).Contains("E" + name) ? System.Convert.ToInt32(Enum.Parse(en, "E" + name), Inv) : -1;
    }
    if (op == "select") {
      foreach (XElement x in e.Elements().Where(x => Enum.GetNames(Chosen(tt)).Contains("E" + x.Name.LocalName) && x.Name.LocalName != m).ToList()) x.Remove();
      Make(e, m, typeof(object));
      return null;
    }
    if (m == "any") return Any(e, op, args, n);
    Type mt = MemberType(tt, m);
    if (op == "getenum" || op == "setenum") {
      MethodInfo em = Methods(tt).First(x => x.Name == op + "_" + m);
      Type et = op == "getenum" ? em.ReturnType : em.GetParameters()[0].ParameterType;
      // A value with no schema text (the _unknown member) is refused and sets nothing.
      string text = op == "setenum" ? EnumName(et, System.Convert.ToInt32(args[0], Inv)) : null;
      if (op == "setenum" && text == null) return false;
      XObject o = IsOwn(tt, m) ? e : op == "getenum" ? Find(e, m, typeof(string)) : Make(e, m, typeof(string), HasOwnContent(tt));
      if (op == "getenum") return o == null ? 0 : EnumValue(et, (o == e ? OwnText(e) : Text(o)).Trim());
      if (o == e) SetOwnText(e, text); else SetText(o, text);
      return true;
    }
    if (op == "setnil" || op == "isnil") {
      XElement o = IsOwn(tt, m) ? e : (XElement)Make(e, m, mt);
      if (op == "isnil") return (string)o.Attribute(Xsi + "nil") == "true";
      o.SetAttributeValue(Xsi + "nil", "true");
      return ELMX_OK;
    }
    if (IsOwn(tt, m)) return OwnList(e, op, args, n);
    bool indexed = args.Length > 0 && args[0] is uint && (op == "get" || op == "set" || op == "insert" || op == "delete" || op == "assign");
    List<XElement> items;
    switch (op) {
      case "get":
        if (indexed) {
          items = Items(e, m, mt);
          uint i = (uint)args[0];
          if (i >= items.Count) throw new NotSupportedException("LMX stand-in: " + n + " index " + i + " is out of range");
          return Value(items[(int)i], mt);
        }
        if (args.Length > 0) throw new NotSupportedException("LMX stand-in: " + n + " with these arguments is not supported");
        return mt == typeof(string) || mt.IsPrimitive ? Value(Find(e, m, mt), mt) : Put(Make(e, m, mt));
      case "set": {
        object v = args[args.Length - 1];
        XObject o = indexed ? Items(e, m, mt)[(int)(uint)args[0]] : Make(e, m, mt, HasOwnContent(tt));
        if (v is HandleRef) Overwrite(o, Get(v)); else SetText(o, Fmt(v));
        return ELMX_OK;
      }
      case "isset": return Find(e, m, mt) != null;
      case "unset":
        if (e.Attribute(m) != null) e.Attribute(m).Remove();
        foreach (XElement x in Items(e, m, mt)) x.Remove();
        return null;
      case "size": return (uint)Items(e, m, mt).Count;
      case "clear":
        foreach (XElement x in Items(e, m, mt)) x.Remove();
        return null;
      case "back": {
        XElement x = Items(e, m, mt).LastOrDefault();
        if (x == null) throw new NotSupportedException("LMX stand-in: " + n + " on an empty list");
        return Value(x, mt);
      }
      case "delete": {
        items = Items(e, m, mt);
        items[(int)(uint)args[0]].Remove();
        return null;
      }
      case "append":
      case "insert": {
        items = Items(e, m, mt);
        int at = op == "insert" ? (int)(uint)args[0] : items.Count;
        object v = op == "insert" ? (args.Length > 1 ? args[1] : null) : (args.Length > 0 ? args[0] : null);
        XElement x = NewItem(e, m, mt);
        if (v is HandleRef) {
          XElement src = El(v);
          x = Adopt(new XElement(src), e.Name.Namespace);
          if (!(mt.IsClass && IsHolder(mt.Name))) x.Name = e.Name.Namespace + m;
        } else if (v != null) {
          x.Value = Fmt(v);
        }
        if (at < items.Count) items[at].AddBeforeSelf(x); else if (items.Count > 0) items[items.Count - 1].AddAfterSelf(x); else e.Add(x);
        return ELMX_OK;
      }
      case "assign": {
        XObject src = Get(args[args.Length - 1]);
        XObject o;
        if (indexed) {
          items = Items(e, m, mt);
          uint i = (uint)args[0];
          while (items.Count <= i) {
            XElement x = NewItem(e, m, mt);
            if (items.Count > 0) items[items.Count - 1].AddAfterSelf(x); else e.Add(x);
            items.Add(x);
          }
          o = items[(int)i];
        } else {
          o = Make(e, m, mt);
        }
        Overwrite(o, src);
        if (o is XElement && mt.IsClass && IsHolder(mt.Name) && src is XElement) {
          ((XElement)o).Name = ((XElement)src).Name;
          ((XElement)o).RemoveAnnotations<Placeholder>();
        }
        return Put(o);
      }
    }
    throw new NotSupportedException("LMX stand-in: " + n + " is not supported");
  }

  // Whether the element holds what it needs: each single member with no isset_ (LMX writes isset_ for optional
  // members only), except the alternatives of a choice and a type's static id (its schema name, not a member), and its
  // own values where they are a list or a number.
  static bool OccursOk(Type tt, XElement e) {
    MethodInfo[] ms = Methods(tt);
    Type chosen = null;
    for (Type b = tt; b != null && chosen == null; b = b.BaseType) chosen = Chosen(b);
    foreach (MethodInfo g in ms.Where(x => x.Name.StartsWith("get_") && !x.IsStatic && x.GetParameters().Length == 0 && x.ReturnType != typeof(void))) {
      string m = g.Name.Substring(4);
      if (IsOwn(tt, m)) {
        if (g.ReturnType != typeof(string) && OwnText(e).Trim().Length == 0) return false;
        continue;
      }
      if (ms.Any(x => x.Name == "isset_" + m || x.Name == "size_" + m) || !ms.Any(x => x.Name == "set_" + m || x.Name == "assign_" + m)) continue;
      if (chosen != null && Enum.GetNames(chosen).Contains("E" + m)) continue;
      if (Find(e, m, g.ReturnType) == null) return false;
    }
    foreach (MethodInfo l in ms.Where(x => x.Name.StartsWith("size_") && IsOwn(tt, x.Name.Substring(5)))) {
      if (Tokens(e).Count == 0) return false;
    }
    return true;
  }

  // get/assign/select of one alternative on an anonymous choice: the choice object is the chosen element itself.
  // An alternative that is a list (e.g. ColorCMYK of the device colour values) holds one item here.
  object Choice(XElement e, string op, string m, object[] args, string n) {
    bool same = e.Name.LocalName == m && e.Annotation<Placeholder>() == null;
    if (op == "size") return same ? 1u : 0u;
    if (op == "append") {
      if (same) throw new NotSupportedException("LMX stand-in: " + n + ": one item per choice");
      Choice(e, args.Length == 0 ? "select" : "assign", m, args, n);
      return ELMX_OK;
    }
    if (op == "back") op = "get";
    if (op == "get" || op == "select") {
      if (!same) {
        if (op == "get" && e.Annotation<Placeholder>() == null) throw new NotSupportedException("LMX stand-in: " + n + ": another alternative is chosen");
        e.RemoveAll();
        e.Name = (e.Parent != null ? e.Parent.Name.Namespace : e.Name.Namespace) + m;
        e.RemoveAnnotations<Placeholder>();
      }
      return op == "get" ? (object)Put(e) : null;
    }
    if (op == "assign") {
      Overwrite(e, Get(args[args.Length - 1]));
      e.Name = (e.Parent != null ? e.Parent.Name.Namespace : e.Name.Namespace) + m;
      e.RemoveAnnotations<Placeholder>();
      return Put(e);
    }
    throw new NotSupportedException("LMX stand-in: " + n + " is not supported");
  }

  // A custom resource (xs:any) given as XML text.
  object Any(XElement e, string op, object[] args, string n) {
    if (op == "set") return Load(e, () => (string)args[0], false);
    throw new NotSupportedException("LMX stand-in: " + n + " is not supported");
  }

  // A list-valued simple content (e.g. the values of ReflectanceSpectrum) or the element's own text.
  object OwnList(XElement e, string op, object[] args, string n) {
    List<string> tokens = Tokens(e);
    switch (op) {
      case "get": return args.Length == 0 ? OwnText(e) : tokens[(int)(uint)args[0]];
      case "set":
        if (args.Length == 1) { SetOwnText(e, Fmt(args[0])); return ELMX_OK; }
        tokens[(int)(uint)args[0]] = Fmt(args[1]);
        break;
      case "size": return (uint)tokens.Count;
      case "isset": return OwnText(e).Length > 0;
      case "append": tokens.Add(Fmt(args[0])); break;
      case "insert": tokens.Insert((int)(uint)args[0], Fmt(args[1])); break;
      case "delete": tokens.RemoveAt((int)(uint)args[0]); SetTokens(e, tokens); return null;
      case "clear": case "unset": SetOwnText(e, ""); return null;
      default: throw new NotSupportedException("LMX stand-in: " + n + " is not supported");
    }
    SetTokens(e, tokens);
    return ELMX_OK;
  }

  object Load(XElement e, Func<string> read, bool file) {
    string xml;
    try {
      xml = read();
    } catch (IOException) {
      return ELMX_NO_FILE;
    } catch (UnauthorizedAccessException) {
      return ELMX_NO_FILE;
    }
    if (xml == null) return ELMX_NO_FILE;
    try {
      XElement parsed = Parse(xml);
      // The element has its binding's namespace (NsFor): a document in another, such as a CxF2 file given to the CxF3
      // binding, holds no element this binding reads.
      if (parsed.Name.Namespace != e.Name.Namespace) return ELMX_ELEMENT_NOT_FOUND;
      LoadInto(e, parsed);
    } catch (XmlException) {
      return ELMX_NOT_WELL_FORMED;
    }
    return ELMX_OK;
  }

  // ---- LMX simple-value classes: c_datetime and c_big_int --------------------------------------------------
  static readonly Regex DateTimeText = new Regex(@"^(-?\d+)-(\d+)-(\d+)T(\d+):(\d+):([\d.]+)(Z|[+-]\d\d:\d\d)?$");

  bool ValueClass(string t, string rest, object[] a, out object r) {
    r = null;
    if (t == "c_big_int" || t == "c_decimal") {
      if (rest == "get" || rest == "get_as_string" || rest == "get_as_float") {
        string s = Text(Get(a[0])).Trim();
        r = rest == "get_as_string" ? (object)s : s;
        return true;
      }
      return false;
    }
    if (t != "c_datetime") return false;
    XObject o = Get(a[0]);
    Match mt = DateTimeText.Match(Text(o).Trim());
    string[] f = mt.Success ? Enumerable.Range(1, 7).Select(i => mt.Groups[i].Value).ToArray() : new[] { "1", "1", "1", "0", "0", "0", "" };
    string[] names = { "year", "month", "day", "hours", "mins", "secs" };
    if (rest == "get_as_string") { r = Text(o); return true; }
    if (rest.StartsWith("get_") && Array.IndexOf(names, rest.Substring(4)) >= 0) { r = f[Array.IndexOf(names, rest.Substring(4))]; return true; }
    if (rest == "get_is_utc") { r = f[6] == "Z"; return true; }
    if (rest.StartsWith("set_") && Array.IndexOf(names, rest.Substring(4)) >= 0) f[Array.IndexOf(names, rest.Substring(4))] = Fmt(a[1]);
    else if (rest == "set_is_utc") f[6] = (bool)a[1] ? "Z" : "";
    else if (rest == "set_offset") {
      int h = System.Convert.ToInt32(a[1], Inv), mn = System.Convert.ToInt32(a[2], Inv);
      f[6] = (h < 0 ? "-" : "+") + Math.Abs(h).ToString("00", Inv) + ":" + mn.ToString("00", Inv);
    } else return false;
    double secs = double.Parse(f[5], Inv);
    SetText(o, string.Format(Inv, "{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5}{6}", int.Parse(f[0], Inv), int.Parse(f[1], Inv),
      int.Parse(f[2], Inv), int.Parse(f[3], Inv), int.Parse(f[4], Inv), secs.ToString(secs == Math.Floor(secs) ? "00" : "00.###", Inv), f[6]));
    r = ELMX_OK;
    return true;
  }

  // ---- CxF3 document convenience functions of the v3 CxF class ---------------------------------------------
  bool Convenience(string rest, object[] a, out object r) {
    r = null;
    XElement doc = El(a[0]);
    Func<string, IEnumerable<XElement>> all = name => doc.Descendants().Where(x => x.Name.LocalName == name);
    List<XElement> objects = all("Object").Where(x => x.Parent != null && x.Parent.Name.LocalName == "ObjectCollection").ToList();
    switch (rest) {
      case "get_SizeOfObject": r = (uint)objects.Count; return true;
      case "get_SizeOfColorSpecification": r = (uint)all("ColorSpecification").Count(x => x.Parent.Name.LocalName == "ColorSpecificationCollection"); return true;
      case "indexOfObject": r = (uint)objects.FindIndex(x => (string)x.Attribute("Id") == (string)a[1]); return true;
      case "get_ObjectByID": r = ById(objects, (string)a[1], "Object"); return true;
      case "get_ColorSpecificationByID":
        r = ById(all("ColorSpecification").Where(x => x.Parent.Name.LocalName == "ColorSpecificationCollection"), (string)a[1], "ColorSpecification");
        return true;
      case "get_CustomResource": {
        XElement res = doc.Elements().FirstOrDefault(x => x.Name.LocalName == "CustomResources");
        List<XElement> list = res == null ? new List<XElement>() : res.Elements()
          .Where(x => ((string)a[2] == "" || x.Name.NamespaceName == (string)a[2]) && ((string)a[3] == "" || x.Name.LocalName == (string)a[3])).ToList();
        if ((uint)a[1] >= list.Count) throw new NotSupportedException("LMX stand-in: no custom resource " + a[1]);
        r = list[(int)(uint)a[1]].ToString(SaveOptions.DisableFormatting);
        return true;
      }
    }
    return rest.StartsWith("get_") && !new[] { "get_FileInformation", "get_Resources", "get_CustomResources" }.Contains(rest)
      ? throw new NotSupportedException("LMX stand-in: CxF_" + rest + " is not supported") : false;
  }

  static IntPtr ById(IEnumerable<XElement> list, string id, string what) {
    XElement x = list.FirstOrDefault(e => (string)e.Attribute("Id") == id);
    if (x == null) throw new NotSupportedException("LMX stand-in: no " + what + " with Id " + id);
    return Put(x);
  }
}
}
