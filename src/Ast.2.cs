/*
 * Defines a pattern node as an F#-style tagged union with ten cases, plus three record types that
 * carry the payloads for the variable, value-constructor and record cases. Every case and record
 * field pairs its value with a (start, end) Position range. Ordering, hashing and equality are
 * written out by hand for each case. They dispatch on the tag first, then look at the range, then
 * at the value. The record payloads defer to F# generic comparison and hashing on their fields,
 * which recurse back into Pattern for nested patterns. All payloads are held in readonly fields
 * and get-only properties. Code outside the assembly creates nodes through the static NewX
 * factories.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using FParsec;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using HashCompare = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare;

public static partial class Ast
{
  [Serializable]
  [CompilationMapping(SourceConstructFlags.SumType)]
  public abstract partial class Pattern : IEquatable<Pattern>, IStructuralEquatable, IComparable<Pattern>, IComparable, IStructuralComparable
  {
    /// <summary>
    /// Orders two patterns. A null other ranks below any pattern, and different cases rank by tag.
    /// Equal cases compare their payloads field by field with the given comparer, range first. An
    /// obj that is not a Pattern makes the first cast throw InvalidCastException.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
      Pattern other = (Pattern)obj;
      if (this == null)
      {
        return (object)(Pattern)other == null ? 0 : -1;
      }
      if ((Pattern)other == null)
      {
        return 1;
      }
      // Tags run from 0 to 9, so the subtraction stays within -9..9 and cannot overflow. For
      // example, a MatchTuple (6) against a MatchIntVal (1) gives 5, which puts the tuple after
      // the integer literal.
      int thisTag = _tag;
      int otherTag = other._tag;
      if (thisTag != otherTag)
      {
        return thisTag - otherTag;
      }
      switch (Tag)
      {
        case 1:
          {
            Tuple<Tuple<Position, Position>, long> left = ((Pattern.MatchIntVal) this).item;
            Tuple<Tuple<Position, Position>, long> right = ((Pattern.MatchIntVal) other).item;
            // The range decides first, so a literal that starts earlier in the source sorts first
            // even if its value is larger.
            int rangeOrder = CompareRange(left.Item1, right.Item1, comp);
            if (rangeOrder != 0)
            {
              return rangeOrder;
            }
            // The 64-bit values are ordered with < and > rather than by subtraction, which could
            // overflow for operands far apart.
            if (left.Item2 < right.Item2)
            {
              return -1;
            }
            return left.Item2 > right.Item2 ? 1 : 0;
          }
        case 2:
          {
            Tuple<Tuple<Position, Position>, double> left = ((Pattern.MatchFloatVal) this).item;
            Tuple<Tuple<Position, Position>, double> right = ((Pattern.MatchFloatVal) other).item;
            int rangeOrder = CompareRange(left.Item1, right.Item1, comp);
            if (rangeOrder != 0)
            {
              return rangeOrder;
            }
            double leftValue = left.Item2;
            double rightValue = right.Item2;
            // The three plain tests settle every pair of non-NaN values. When either side is NaN
            // all three are false, and the last call hands the pair to comp, so how NaN ranks is
            // up to the comparer passed in.
            if (leftValue < rightValue)
            {
              return -1;
            }
            if (leftValue > rightValue)
            {
              return 1;
            }
            if (leftValue == rightValue)
            {
              return 0;
            }
            return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<double>(comp, leftValue, rightValue);
          }
        case 3:
          // Record payloads order themselves: name first, then the inner pattern or the field
          // list.
          return ((Pattern.MatchValCon) this).item.CompareTo((object) ((Pattern.MatchValCon) other).item, comp);
        case 4:
          return ((Pattern.MatchRecCon) this).item.CompareTo((object) ((Pattern.MatchRecCon) other).item, comp);
        case 5:
          // Underscore, unit, true and false carry nothing beyond their range, so
          // CompareUnitPayload orders them by range alone.
          return CompareUnitPayload(((Pattern.MatchUnderscore) this).item, ((Pattern.MatchUnderscore) other).item, comp);
        case 6:
          {
            Tuple<Tuple<Position, Position>, FSharpList<Tuple<Tuple<Position, Position>, Pattern>>> left = ((Pattern.MatchTuple) this).item;
            Tuple<Tuple<Position, Position>, FSharpList<Tuple<Tuple<Position, Position>, Pattern>>> right = ((Pattern.MatchTuple) other).item;
            int rangeOrder = CompareRange(left.Item1, right.Item1, comp);
            if (rangeOrder != 0)
            {
              return rangeOrder;
            }
            // The element lists compare lexicographically through F# list comparison. Each element
            // is a range with a nested Pattern, so this recurses into the sub-patterns.
            return left.Item2.CompareTo((object) right.Item2, comp);
          }
        case 7:
          return CompareUnitPayload(((Pattern.MatchUnit) this).item, ((Pattern.MatchUnit) other).item, comp);
        case 8:
          return CompareUnitPayload(((Pattern.MatchTrue) this).item, ((Pattern.MatchTrue) other).item, comp);
        case 9:
          return CompareUnitPayload(((Pattern.MatchFalse) this).item, ((Pattern.MatchFalse) other).item, comp);
        // Tag 0 shares the default branch, and the MatchVar record compares its range-and-name
        // tuple.
        case 0:
        default:
          return ((Pattern.MatchVar) this).item.CompareTo((object) ((Pattern.MatchVar) other).item, comp);
      }
    }

    /// <summary>
    /// Orders two ranges by start position, falling back to end position only when the starts are
    /// equal. The ordering of Position itself comes from the F# generic comparer called with comp.
    /// </summary>
    private static int CompareRange(Tuple<Position, Position> left, Tuple<Position, Position> right, IComparer comp)
    {
      int startOrder = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, left.Item1, right.Item1);
      if (startOrder != 0)
      {
        return startOrder;
      }
      return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, left.Item2, right.Item2);
    }

    /// <summary>
    /// A Unit payload always compares as equal, so the range order is the whole answer. Unit is
    /// passed as null on both sides, and comparing null with null yields 0.
    /// </summary>
    private static int CompareUnitPayload(Tuple<Tuple<Position, Position>, Unit> left, Tuple<Tuple<Position, Position>, Unit> right, IComparer comp)
    {
      int rangeOrder = CompareRange(left.Item1, right.Item1, comp);
      if (rangeOrder != 0)
      {
        return rangeOrder;
      }
      return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Unit>(comp, (Unit) null, (Unit) null);
    }

    /// <summary>
    /// Builds the hash from the case tag and the payload. Cases with a bare tuple payload combine a
    /// range hash and a value hash through CombineHash. Record cases fold in the record's own
    /// structural hash through CombineItemHash.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
      Pattern pattern = this;
      if (pattern != null)
      {
        int hash = 0;
        switch (pattern.Tag)
        {
          case 1:
            {
              Tuple<Tuple<Position, Position>, long> item = ((Pattern.MatchIntVal) pattern).item;
              long value = item.Item2;
              // The 64-bit literal is folded into 32 bits by XOR-ing its low and high halves. For
              // example, 4294967297 gives 1 ^ 1 = 0, the same value hash as the literal 0.
              hash = CombineHash(1, HashRange(item.Item1, comp), (int) value ^ (int) (value >> 32));
              break;
            }
          case 2:
            {
              Tuple<Tuple<Position, Position>, double> item = ((Pattern.MatchFloatVal) pattern).item;
              // The double goes to the comparer's hash instead of being folded by hand.
              hash = CombineHash(2, HashRange(item.Item1, comp), LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<double>(comp, item.Item2));
              break;
            }
          case 3:
            hash = CombineItemHash(3, ((Pattern.MatchValCon) pattern).item.GetHashCode(comp));
            break;
          case 4:
            hash = CombineItemHash(4, ((Pattern.MatchRecCon) pattern).item.GetHashCode(comp));
            break;
          case 5:
            hash = HashUnitPayload(5, ((Pattern.MatchUnderscore) pattern).item, comp);
            break;
          case 6:
            {
              Tuple<Tuple<Position, Position>, FSharpList<Tuple<Tuple<Position, Position>, Pattern>>> item = ((Pattern.MatchTuple) pattern).item;
              // The list's structural hash takes in each element's range and its nested Pattern.
              hash = CombineHash(6, HashRange(item.Item1, comp), item.Item2.GetHashCode(comp));
              break;
            }
          case 7:
            hash = HashUnitPayload(7, ((Pattern.MatchUnit) pattern).item, comp);
            break;
          case 8:
            hash = HashUnitPayload(8, ((Pattern.MatchTrue) pattern).item, comp);
            break;
          case 9:
            hash = HashUnitPayload(9, ((Pattern.MatchFalse) pattern).item, comp);
            break;
          case 0:
          default:
            // MatchVar has tag 0, so the tag term adds nothing and the result is the constant plus
            // the record hash.
            hash = CombineItemHash(0, ((Pattern.MatchVar) pattern).item.GetHashCode(comp));
            break;
        }
        return hash;
      }
      return 0;
    }

    /// <summary>
    /// Computes start * 33 XOR end, since (x &lt;&lt; 5) + x is 33x and both the shift and the add
    /// bind tighter than ^.
    /// </summary>
    private static int HashRange(Tuple<Position, Position> range, IEqualityComparer comp)
    {
      int startHash = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, range.Item1);
      return (startHash << 5) + startHash ^ LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, range.Item2);
    }

    /// <summary>
    /// Unit is passed as null, so the value term is identical for all four unit-payload cases. Only
    /// the tag and the range tell them apart.
    /// </summary>
    private static int HashUnitPayload(int tag, Tuple<Tuple<Position, Position>, Unit> item, IEqualityComparer comp)
    {
      return CombineHash(tag, HashRange(item.Item1, comp), LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Unit>(comp, (Unit) null));
    }

    /// <summary>
    /// Combines range * 33 XOR value with the tag term (tag &lt;&lt; 6) + (tag &gt;&gt; 2) and a
    /// fixed constant, wrapping on overflow in the default unchecked context. For example, tag 6
    /// contributes 384 + 1 = 385 and tag 1 contributes 64.
    /// </summary>
    private static int CombineHash(int tag, int rangeHash, int valueHash)
    {
      return -1640531527 + (((rangeHash << 5) + rangeHash ^ valueHash) + ((tag << 6) + (tag >> 2)));
    }

    /// <summary>
    /// Uses the same tag term and constant as CombineHash, with the record's hash taking the place
    /// of the range/value mix. For example, tag 4 adds 256 + 1 = 257.
    /// </summary>
    private static int CombineItemHash(int tag, int itemHash)
    {
      return -1640531527 + (itemHash + ((tag << 6) + (tag >> 2)));
    }

    /// <summary>
    /// Hashes with the F# generic equality comparer, so nested payload fields are hashed
    /// structurally.
    /// </summary>
    public sealed override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);

    /// <summary>
    /// Holds the case discriminator, 0 to 9, fixed by each case class's constructor. Every switch
    /// in comparison, hashing, equality and ItemOf reads it and casts to the class it names, so it
    /// must match the runtime subclass.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly int _tag;

    /// <summary>
    /// Internal, so code outside the assembly cannot subclass or create a Pattern directly.
    /// </summary>
    [DebuggerNonUserCode]
    internal Pattern(int _tag)
    {
      this._tag = _tag;
    }

    public int Tag => _tag;

    /// <summary>
    /// Each NewX factory wraps its payload in the case class whose tag equals the UnionCase number,
    /// and each IsX property tests that same number. Payloads are stored as given, without null
    /// checks.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
    public static Pattern NewMatchVar(MatchVarRec item) => new MatchVar(item);

    public bool IsMatchVar => _tag == 0;

    [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
    public static Pattern NewMatchIntVal(Tuple<Tuple<Position, Position>, long> item) => new MatchIntVal(item);

    public bool IsMatchIntVal => _tag == 1;

    [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
    public static Pattern NewMatchFloatVal(Tuple<Tuple<Position, Position>, double> item) => new MatchFloatVal(item);

    public bool IsMatchFloatVal => _tag == 2;

    [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
    public static Pattern NewMatchValCon(MatchValConRec item) => new MatchValCon(item);

    public bool IsMatchValCon => _tag == 3;

    [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
    public static Pattern NewMatchRecCon(MatchRecConRec item) => new MatchRecCon(item);

    public bool IsMatchRecCon => _tag == 4;

    [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
    public static Pattern NewMatchUnderscore(Tuple<Tuple<Position, Position>, Unit> item) => new MatchUnderscore(item);

    public bool IsMatchUnderscore => _tag == 5;

    [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
    public static Pattern NewMatchTuple(Tuple<Tuple<Position, Position>, FSharpList<Tuple<Tuple<Position, Position>, Pattern>>> item) => new MatchTuple(item);

    public bool IsMatchTuple => _tag == 6;

    [CompilationMapping(SourceConstructFlags.UnionCase, 7)]
    public static Pattern NewMatchUnit(Tuple<Tuple<Position, Position>, Unit> item) => new MatchUnit(item);

    public bool IsMatchUnit => _tag == 7;

    [CompilationMapping(SourceConstructFlags.UnionCase, 8)]
    public static Pattern NewMatchTrue(Tuple<Tuple<Position, Position>, Unit> item) => new MatchTrue(item);

    public bool IsMatchTrue => _tag == 8;

    [CompilationMapping(SourceConstructFlags.UnionCase, 9)]
    public static Pattern NewMatchFalse(Tuple<Tuple<Position, Position>, Unit> item) => new MatchFalse(item);

    public bool IsMatchFalse => _tag == 9;

    /// <summary>
    /// Each case class holds one readonly payload and exposes it as Item. The tag passed to base
    /// must equal the UnionCase number of its factory.
    /// </summary>
    [Serializable]
    [SpecialName]
    public class MatchVar : Pattern
    {
      internal readonly MatchVarRec item;

      internal MatchVar(MatchVarRec item) : base(0)
      {
        this.item = item;
      }

      [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
      public MatchVarRec Item => item;
    }

    [Serializable]
    [SpecialName]
    public class MatchIntVal : Pattern
    {
      /// <summary>
      /// Stores the source range paired with the 64-bit integer value.
      /// </summary>
      internal readonly Tuple<Tuple<Position, Position>, long> item;

      internal MatchIntVal(Tuple<Tuple<Position, Position>, long> item) : base(1)
      {
        this.item = item;
      }

      [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
      public Tuple<Tuple<Position, Position>, long> Item => item;
    }

    [Serializable]
    [SpecialName]
    public class MatchFloatVal : Pattern
    {
      /// <summary>
      /// Stores the range paired with the floating-point value; a NaN here reaches the comparer
      /// fallback in CompareTo.
      /// </summary>
      internal readonly Tuple<Tuple<Position, Position>, double> item;

      internal MatchFloatVal(Tuple<Tuple<Position, Position>, double> item) : base(2)
      {
        this.item = item;
      }

      [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
      public Tuple<Tuple<Position, Position>, double> Item => item;
    }

    [Serializable]
    [SpecialName]
    public class MatchValCon : Pattern
    {
      internal readonly MatchValConRec item;

      internal MatchValCon(MatchValConRec item) : base(3)
      {
        this.item = item;
      }

      [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
      public MatchValConRec Item => item;
    }

    [Serializable]
    [SpecialName]
    public class MatchRecCon : Pattern
    {
      internal readonly MatchRecConRec item;

      internal MatchRecCon(MatchRecConRec item) : base(4)
      {
        this.item = item;
      }

      [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
      public MatchRecConRec Item => item;
    }

    [Serializable]
    [SpecialName]
    public class MatchUnderscore : Pattern
    {
      /// <summary>
      /// Stores a Unit payload, so two underscores differ only by range; the same holds for
      /// MatchUnit, MatchTrue and MatchFalse.
      /// </summary>
      internal readonly Tuple<Tuple<Position, Position>, Unit> item;

      internal MatchUnderscore(Tuple<Tuple<Position, Position>, Unit> item) : base(5)
      {
        this.item = item;
      }

      [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
      public Tuple<Tuple<Position, Position>, Unit> Item => item;
    }

    [Serializable]
    [SpecialName]
    public class MatchTuple : Pattern
    {
      /// <summary>
      /// The outer range belongs to the whole tuple pattern, and each list element pairs its own
      /// range with a nested Pattern.
      /// </summary>
      internal readonly Tuple<Tuple<Position, Position>, FSharpList<Tuple<Tuple<Position, Position>, Pattern>>> item;

      internal MatchTuple(Tuple<Tuple<Position, Position>, FSharpList<Tuple<Tuple<Position, Position>, Pattern>>> item) : base(6)
      {
        this.item = item;
      }

      [CompilationMapping(SourceConstructFlags.Field, 6, 0)]
      public Tuple<Tuple<Position, Position>, FSharpList<Tuple<Tuple<Position, Position>, Pattern>>> Item => item;
    }

    [Serializable]
    [SpecialName]
    public class MatchUnit : Pattern
    {
      internal readonly Tuple<Tuple<Position, Position>, Unit> item;

      internal MatchUnit(Tuple<Tuple<Position, Position>, Unit> item) : base(7)
      {
        this.item = item;
      }

      [CompilationMapping(SourceConstructFlags.Field, 7, 0)]
      public Tuple<Tuple<Position, Position>, Unit> Item => item;
    }

    [Serializable]
    [SpecialName]
    public class MatchTrue : Pattern
    {
      internal readonly Tuple<Tuple<Position, Position>, Unit> item;

      internal MatchTrue(Tuple<Tuple<Position, Position>, Unit> item) : base(8)
      {
        this.item = item;
      }

      [CompilationMapping(SourceConstructFlags.Field, 8, 0)]
      public Tuple<Tuple<Position, Position>, Unit> Item => item;
    }

    [Serializable]
    [SpecialName]
    public class MatchFalse : Pattern
    {
      internal readonly Tuple<Tuple<Position, Position>, Unit> item;

      internal MatchFalse(Tuple<Tuple<Position, Position>, Unit> item) : base(9)
      {
        this.item = item;
      }

      [CompilationMapping(SourceConstructFlags.Field, 9, 0)]
      public Tuple<Tuple<Position, Position>, Unit> Item => item;
    }

    /// <summary>
    /// Renders through F#'s %+A structural format, which prints the case and its payload and
    /// recurses into nested patterns.
    /// </summary>
    public override string ToString()
    {
      return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<Pattern, string>, Unit, string, string, Pattern>("%+A")).Invoke(this);
    }

    /// <summary>
    /// Passes the F# generic comparer so nested payloads compare structurally.
    /// </summary>
    public int CompareTo(Pattern obj) => CompareTo((object) obj, LanguagePrimitives.GenericComparer);

    /// <summary>
    /// A non-Pattern argument makes the cast throw, while null passes through and ranks below every
    /// pattern.
    /// </summary>
    public int CompareTo(object obj) => CompareTo((Pattern) obj);

    /// <summary>
    /// Returns the payload boxed as object so both Equals overloads can hand either side to F#
    /// generic equality in one call. Tag 0 and any unlisted tag are read as MatchVar.
    /// </summary>
    private static object ItemOf(Pattern pattern)
    {
      switch (pattern.Tag)
      {
        case 1: return ((MatchIntVal) pattern).item;
        case 2: return ((MatchFloatVal) pattern).item;
        case 3: return ((MatchValCon) pattern).item;
        case 4: return ((MatchRecCon) pattern).item;
        case 5: return ((MatchUnderscore) pattern).item;
        case 6: return ((MatchTuple) pattern).item;
        case 7: return ((MatchUnit) pattern).item;
        case 8: return ((MatchTrue) pattern).item;
        case 9: return ((MatchFalse) pattern).item;
        default: return ((MatchVar) pattern).item;
      }
    }

    /// <summary>
    /// Gives false for null, a non-Pattern or a tag mismatch before any payload is looked at.
    /// Otherwise it compares the payloads with comp, so NaN handling follows that comparer.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp)
    {
      Pattern other = obj as Pattern;
      return other != null && _tag == other._tag && HashCompare.GenericEqualityWithComparerIntrinsic(comp, ItemOf(this), ItemOf(other));
    }

    /// <summary>
    /// F# equivalence-relation equality, under which NaN equals itself.
    /// </summary>
    public bool Equals(Pattern obj)
    {
      // Checks tags first, so payloads of different cases, which have different types, are never
      // compared.
      return obj != null && _tag == obj._tag && HashCompare.GenericEqualityERIntrinsic(ItemOf(this), ItemOf(obj));
    }

    /// <summary>
    /// Anything that is not a Pattern is unequal; a Pattern goes to the ER-equality overload.
    /// </summary>
    public sealed override bool Equals(object obj) => obj is Pattern pattern && Equals(pattern);
  }

  /// <summary>
  /// A variable pattern: the variable's name.
  /// </summary>
  [Serializable]
  [CompilationMapping(SourceConstructFlags.RecordType)]
  public sealed class MatchVarRec : IEquatable<MatchVarRec>, IStructuralEquatable, IComparable<MatchVarRec>, IComparable, IStructuralComparable
  {
    /// <summary>
    /// Stores the range-and-name tuple as given, without a null check.
    /// </summary>
    public MatchVarRec(Tuple<Tuple<Position, Position>, string> varName)
    {
      this.varName = varName;
    }

    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public Tuple<Tuple<Position, Position>, string> varName { get; }

    public override string ToString()
    {
      return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<MatchVarRec, string>, Unit, string, string, MatchVarRec>("%+A")).Invoke(this);
    }

    public int CompareTo(MatchVarRec obj) => CompareTo((object) obj, LanguagePrimitives.GenericComparer);

    public int CompareTo(object obj) => CompareTo((MatchVarRec) obj);

    /// <summary>
    /// A null other ranks below this record. Otherwise the whole tuple compares generically, so the
    /// range decides before the name string.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
      MatchVarRec other = (MatchVarRec) obj;
      if (other == null)
      {
        return 1;
      }
      return HashCompare.GenericComparisonWithComparerIntrinsic(comp, varName, other.varName);
    }

    /// <summary>
    /// Since hash starts at 0, the shifted terms add nothing and the result is the constant plus
    /// the tuple's hash.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
      int hash = 0;
      hash = -1640531527 + (HashCompare.GenericHashWithComparerIntrinsic(comp, varName) + ((hash << 6) + (hash >> 2)));
      return hash;
    }

    public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);

    /// <summary>
    /// Passes comp down into the tuple comparison; the typed overload below uses ER equality
    /// instead.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp)
    {
      MatchVarRec other = obj as MatchVarRec;
      return other != null
        && HashCompare.GenericEqualityWithComparerIntrinsic(comp, varName, other.varName);
    }

    public bool Equals(MatchVarRec obj)
    {
      return obj != null
        && HashCompare.GenericEqualityERIntrinsic(varName, obj.varName);
    }

    public override bool Equals(object obj) => obj is MatchVarRec other && Equals(other);
  }

  /// <summary>
  /// A value-constructor pattern: the constructor's name and its optional inner pattern.
  /// </summary>
  [Serializable]
  [CompilationMapping(SourceConstructFlags.RecordType)]
  public sealed class MatchValConRec : IEquatable<MatchValConRec>, IStructuralEquatable, IComparable<MatchValConRec>, IComparable, IStructuralComparable
  {
    /// <summary>
    /// Takes innerPattern as an F# option; None means no inner pattern is present, and Some carries
    /// its range and Pattern.
    /// </summary>
    public MatchValConRec(Tuple<Tuple<Position, Position>, string> name, FSharpOption<Tuple<Tuple<Position, Position>, Pattern>> innerPattern)
    {
      this.name = name;
      this.innerPattern = innerPattern;
    }

    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public Tuple<Tuple<Position, Position>, string> name { get; }

    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public FSharpOption<Tuple<Tuple<Position, Position>, Pattern>> innerPattern { get; }

    public override string ToString()
    {
      return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<MatchValConRec, string>, Unit, string, string, MatchValConRec>("%+A")).Invoke(this);
    }

    public int CompareTo(MatchValConRec obj) => CompareTo((object) obj, LanguagePrimitives.GenericComparer);

    public int CompareTo(object obj) => CompareTo((MatchValConRec) obj);

    /// <summary>
    /// Compares the name tuple, range included, first, then the optional inner pattern. Under F#
    /// comparison None ranks before Some.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
      MatchValConRec other = (MatchValConRec) obj;
      if (other == null)
      {
        return 1;
      }
      int result = HashCompare.GenericComparisonWithComparerIntrinsic(comp, name, other.name);
      if (result != 0)
      {
        return result;
      }
      return HashCompare.GenericComparisonWithComparerIntrinsic(comp, innerPattern, other.innerPattern);
    }

    /// <summary>
    /// Hashes innerPattern first and then folds name in, the reverse of the field order. The second
    /// step mixes the first hash through (hash &lt;&lt; 6) + (hash &gt;&gt; 2) before adding the
    /// name's hash.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
      int hash = 0;
      hash = -1640531527 + (HashCompare.GenericHashWithComparerIntrinsic(comp, innerPattern) + ((hash << 6) + (hash >> 2)));
      hash = -1640531527 + (HashCompare.GenericHashWithComparerIntrinsic(comp, name) + ((hash << 6) + (hash >> 2)));
      return hash;
    }

    public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);

    /// <summary>
    /// Short-circuits, so the inner pattern and anything nested in it are compared only when the
    /// names are equal.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp)
    {
      MatchValConRec other = obj as MatchValConRec;
      return other != null
        && HashCompare.GenericEqualityWithComparerIntrinsic(comp, name, other.name)
        && HashCompare.GenericEqualityWithComparerIntrinsic(comp, innerPattern, other.innerPattern);
    }

    public bool Equals(MatchValConRec obj)
    {
      return obj != null
        && HashCompare.GenericEqualityERIntrinsic(name, obj.name)
        && HashCompare.GenericEqualityERIntrinsic(innerPattern, obj.innerPattern);
    }

    public override bool Equals(object obj) => obj is MatchValConRec other && Equals(other);
  }

  /// <summary>
  /// A record pattern: the record's name and its list of field name and pattern.
  /// </summary>
  [Serializable]
  [CompilationMapping(SourceConstructFlags.RecordType)]
  public sealed class MatchRecConRec : IEquatable<MatchRecConRec>, IStructuralEquatable, IComparable<MatchRecConRec>, IComparable, IStructuralComparable
  {
    /// <summary>
    /// Expects fields to pair the range of the whole field list with entries of (field name with
    /// its range, pattern with its range).
    /// </summary>
    public MatchRecConRec(Tuple<Tuple<Position, Position>, string> name, Tuple<Tuple<Position, Position>, FSharpList<Tuple<Tuple<Tuple<Position, Position>, string>, Tuple<Tuple<Position, Position>, Pattern>>>> fields)
    {
      this.name = name;
      this.fields = fields;
    }

    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public Tuple<Tuple<Position, Position>, string> name { get; }

    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public Tuple<Tuple<Position, Position>, FSharpList<Tuple<Tuple<Tuple<Position, Position>, string>, Tuple<Tuple<Position, Position>, Pattern>>>> fields { get; }

    public override string ToString()
    {
      return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<MatchRecConRec, string>, Unit, string, string, MatchRecConRec>("%+A")).Invoke(this);
    }

    public int CompareTo(MatchRecConRec obj) => CompareTo((object) obj, LanguagePrimitives.GenericComparer);

    public int CompareTo(object obj) => CompareTo((MatchRecConRec) obj);

    /// <summary>
    /// Compares the name first, then the fields tuple, whose range comes before the list. The list
    /// compares entry by entry, field name before pattern.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
      MatchRecConRec other = (MatchRecConRec) obj;
      if (other == null)
      {
        return 1;
      }
      int result = HashCompare.GenericComparisonWithComparerIntrinsic(comp, name, other.name);
      if (result != 0)
      {
        return result;
      }
      return HashCompare.GenericComparisonWithComparerIntrinsic(comp, fields, other.fields);
    }

    /// <summary>
    /// Uses the same two-step fold as MatchValConRec: fields first, then name.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
      int hash = 0;
      hash = -1640531527 + (HashCompare.GenericHashWithComparerIntrinsic(comp, fields) + ((hash << 6) + (hash >> 2)));
      hash = -1640531527 + (HashCompare.GenericHashWithComparerIntrinsic(comp, name) + ((hash << 6) + (hash >> 2)));
      return hash;
    }

    public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);

    /// <summary>
    /// Compares field lists, which may hold deeply nested patterns, only after the names match.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp)
    {
      MatchRecConRec other = obj as MatchRecConRec;
      return other != null
        && HashCompare.GenericEqualityWithComparerIntrinsic(comp, name, other.name)
        && HashCompare.GenericEqualityWithComparerIntrinsic(comp, fields, other.fields);
    }

    /// <summary>
    /// Uses ER equality, so NaN float literals nested anywhere in the field patterns count as equal
    /// to themselves.
    /// </summary>
    public bool Equals(MatchRecConRec obj)
    {
      return obj != null
        && HashCompare.GenericEqualityERIntrinsic(name, obj.name)
        && HashCompare.GenericEqualityERIntrinsic(fields, obj.fields);
    }

    public override bool Equals(object obj) => obj is MatchRecConRec other && Equals(other);
  }
}
