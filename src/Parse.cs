/*
 * Builds FParsec parsers for source text and a union type for expression suffixes. The comment and
 * whitespace skippers are created once as static fields of j.qn, and the properties of Parse hand
 * out those same instances. pipe6 runs six parsers in sequence by pairing the last two and passing
 * them to pipe5. stringLiteral reads a delimited literal with backslash escapes. LeftRecursiveExp
 * keeps a numeric tag per case; CompareTo orders by that tag first and hands same-case values to
 * ada or adb, while hashing goes through adc.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using static Ast;
using Microsoft.FSharp.Collections;
using FParsec;
using static FParsec.CharParsers;
using static FParsec.Primitives;
using Microsoft.FSharp.Reflection;
using Unit = Microsoft.FSharp.Core.Unit;

[CompilationMapping((SourceConstructFlags)7)]
public static partial class Parse {
  /// <summary>
  /// Returns the shared j.qn.ais instance. It skips "//" and the rest of the line, including the
  /// line break, and produces no value.
  /// </summary>
  [CompilationMapping((SourceConstructFlags)9)]
  public static FSharpFunc<CharStream<Unit>, Reply<Unit>> singleLineComment {
    get {
      return j.qn.ais;
    }
  }

  [CompilationMapping((SourceConstructFlags)9)]
  public static FSharpFunc<CharStream<Unit>, Reply<Unit>> multiLineComment {
    get {
      return j.qn.ait;
    }
  }

  /// <summary>
  /// Skips any mix of whitespace runs and comments, zero or more of them. When the input has none,
  /// it succeeds without consuming anything, so it can sit between any two tokens.
  /// </summary>
  [CompilationMapping((SourceConstructFlags)9)]
  public static FSharpFunc<CharStream<Unit>, Reply<Unit>> ws {
    get {
      return j.qn.aiu;
    }
  }

  /// <summary>
  /// Works like ws but needs at least one whitespace run or comment. It fails when the next input
  /// is neither, which makes it useful where two tokens must be kept apart.
  /// </summary>
  [CompilationMapping((SourceConstructFlags)9)]
  internal static FSharpFunc<CharStream<Unit>, Reply<Unit>> bav {
    get {
      return j.qn.aiv;
    }
  }

  /// <summary>
  /// Adds a six-parser form to FParsec's pipe2 through pipe5. The parsers run in order p1 to p6,
  /// and if any of them fails the whole parser fails. The curried function i then gets all six
  /// results in that same order.
  /// </summary>
  [CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1, 1, 1 })]
  public static FSharpFunc<CharStream<b>, Reply<h>> pipe6<a, b, c, d, e, f, g, h>(FSharpFunc<CharStream<b>, Reply<a>> p1, FSharpFunc<CharStream<b>, Reply<c>> p2, FSharpFunc<CharStream<b>, Reply<d>> p3, FSharpFunc<CharStream<b>, Reply<e>> p4, FSharpFunc<CharStream<b>, Reply<f>> p5, FSharpFunc<CharStream<b>, Reply<g>> p6, FSharpFunc<a, FSharpFunc<c, FSharpFunc<d, FSharpFunc<e, FSharpFunc<f, FSharpFunc<g, h>>>>>> i) {
    // Unpacks the pair made from p5 and p6. InvokeFast applies i to the first four results and to
    // the p5 result, and Invoke then applies the result to the p6 value.
    FSharpFunc<a, FSharpFunc<c, FSharpFunc<d, FSharpFunc<e, FSharpFunc<Tuple<f, g>, h>>>>> combine = FuncConvert.FromFunc<a, c, d, e, Tuple<f, g>, h>((first, second, third, fourth, lastTwo) =>
      FSharpFunc<a, c>.InvokeFast(i, first, second, third, fourth, lastTwo.Item1).Invoke(lastTwo.Item2));
    // tuple2 joins p5 and p6 into one parser that yields a pair, so pipe5 sees five parsers in
    // place of six.
    return pipe5<a, b, c, d, e, Tuple<f, g>, h>(p1, p2, p3, p4, tuple2<f, b, g>(p5, p6), combine);
  }


  /// <summary>
  /// Parses a literal that opens and closes with containingChar and returns its text with the
  /// escapes already replaced. For example, with '"' as the delimiter, the input "ab\"c" gives
  /// ab"c. No whitespace is skipped before or after the literal. Input without a closing delimiter
  /// fails.
  /// </summary>
  [CompilationArgumentCounts(new int[] { 1, 1 })]
  public static FSharpFunc<CharStream<a>, Reply<string>> stringLiteral<a>(char containingChar, bool asciiOnly) {
    // Reads a run of ordinary characters, which may be empty. The run stops at the delimiter or at
    // a backslash, so escapedChar can take over there.
    FSharpFunc<CharStream<a>, Reply<string>> plainChars = manySatisfy<a>(FuncConvert.FromFunc<char, bool>((char ch) => {
      if (ch == containingChar) {
        return false;
      }
      else {
        if (ch == '\\') {
          return false;
        }
        else {
          if (asciiOnly) {
            // With asciiOnly, only code points 0 through 127 continue a run. Any other character
            // stops the run. Because that character is neither a backslash nor the delimiter, the
            // literal then fails at that point.
            return ch < 128;
          }
          else {
            return true;
          }
        }
      }
    }));
    // Matches the backslash that starts an escape. The >>. below drops it from the result.
    FSharpFunc<CharStream<a>, Reply<string>> backslash = pstring<a>("\\");
    FSharpFunc<CharStream<a>, Reply<string>> escapedChar;
    {
      // After a backslash, only \\, \", n, r and t are accepted, and any other character makes the
      // literal fail. The delimiter can only be escaped when it is the double quote. With a
      // different delimiter, the \" escape still yields a double quote.
      FSharpFunc<CharStream<a>, Reply<char>> escapeCode = anyOf<a>("\\\"nrt");
      // Maps the escape code to the text it stands for. The result is a string rather than a char,
      // so it can be joined to the plain runs by stringsSepBy.
      escapedChar = op_GreaterGreaterDot(backslash, op_BarGreaterGreater(FuncConvert.FromFunc<CharStream<a>, Reply<char>>((CharStream<a> stream) => escapeCode.Invoke(stream)), FuncConvert.FromFunc<char, string>((char ch) => {
        if (ch == '\\') {
          return new string('\\', 1);
        }
        else {
          if (ch == '\"') {
            return "\"";
          }
          else {
            if (ch == 'n') {
              return "\n";
            }
            else {
              if (ch == 'r') {
                return "\r";
              }
              else {
                // Only 't' can reach this last branch, since escapeCode accepts just five
                // characters and the four checks above handle the other four.
                return new string('\t', 1);
              }
            }
          }
        }
      })));
    }
    // stringsSepBy reads plain, escape, plain and so on, and joins every piece. For example, a\tb
    // becomes "a", a tab and "b". Two escapes in a row work because a plain run may be empty.
    return between(skipChar<a>(containingChar), skipChar<a>(containingChar), stringsSepBy(plainChars, escapedChar));
  }

  /// <summary>
  /// A suffix that continues the expression on its left: call arguments, an array index, a type
  /// constraint, a field access or an unsafe type cast.
  /// </summary>
  [Serializable]
  [CompilationMapping(SourceConstructFlags.SumType)]
  public abstract class LeftRecursiveExp : IEquatable<LeftRecursiveExp>, IStructuralEquatable, IComparable<LeftRecursiveExp>, IComparable, IStructuralComparable {
    /// <summary>
    /// The case number, from 0 for CallArgs through 4 for UnsafeTypeCastType. CompareTo subtracts
    /// these numbers, so reordering the cases changes how values sort. Each case's payload starts
    /// with a pair of Positions, which is the source range.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly int _tag;

    [DebuggerNonUserCode]
    internal LeftRecursiveExp(int _tag) { this._tag = _tag; }

    /// <summary>
    /// The payload holds the range of the whole suffix and a list of arguments, each with its own
    /// range.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
    public static LeftRecursiveExp NewCallArgs(Tuple<Tuple<Position, Position>, FSharpList<Tuple<Tuple<Position, Position>, Expr>>> item) { return new CallArgs(item); }
    public bool IsCallArgs { get { return _tag == 0; } }

    [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
    public static LeftRecursiveExp NewArrayIndex(Tuple<Tuple<Position, Position>, Expr> item) { return new ArrayIndex(item); }
    public bool IsArrayIndex { get { return _tag == 1; } }

    [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
    public static LeftRecursiveExp NewTypeConstraintType(Tuple<Tuple<Position, Position>, TyExpr> item) { return new TypeConstraintType(item); }
    public bool IsTypeConstraintType { get { return _tag == 2; } }

    [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
    public static LeftRecursiveExp NewFieldAccessName(Tuple<Tuple<Position, Position>, string> item) { return new FieldAccessName(item); }
    public bool IsFieldAccessName { get { return _tag == 3; } }

    [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
    public static LeftRecursiveExp NewUnsafeTypeCastType(Tuple<Tuple<Position, Position>, TyExpr> item) { return new UnsafeTypeCastType(item); }
    public bool IsUnsafeTypeCastType { get { return _tag == 4; } }

    public int Tag { get { return _tag; } }

    [Serializable]
    [SpecialName]
    public class CallArgs : LeftRecursiveExp {
      internal readonly Tuple<Tuple<Position, Position>, FSharpList<Tuple<Tuple<Position, Position>, Expr>>> item;
      internal CallArgs(Tuple<Tuple<Position, Position>, FSharpList<Tuple<Tuple<Position, Position>, Expr>>> item) : base(0) { this.item = item; }
      [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
      public Tuple<Tuple<Position, Position>, FSharpList<Tuple<Tuple<Position, Position>, Expr>>> Item { get { return item; } }
    }

    [Serializable]
    [SpecialName]
    public class ArrayIndex : LeftRecursiveExp {
      internal readonly Tuple<Tuple<Position, Position>, Expr> item;
      internal ArrayIndex(Tuple<Tuple<Position, Position>, Expr> item) : base(1) { this.item = item; }
      [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
      public Tuple<Tuple<Position, Position>, Expr> Item { get { return item; } }
    }

    [Serializable]
    [SpecialName]
    public class TypeConstraintType : LeftRecursiveExp {
      internal readonly Tuple<Tuple<Position, Position>, TyExpr> item;
      internal TypeConstraintType(Tuple<Tuple<Position, Position>, TyExpr> item) : base(2) { this.item = item; }
      [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
      public Tuple<Tuple<Position, Position>, TyExpr> Item { get { return item; } }
    }

    [Serializable]
    [SpecialName]
    public class FieldAccessName : LeftRecursiveExp {
      internal readonly Tuple<Tuple<Position, Position>, string> item;
      internal FieldAccessName(Tuple<Tuple<Position, Position>, string> item) : base(3) { this.item = item; }
      [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
      public Tuple<Tuple<Position, Position>, string> Item { get { return item; } }
    }

    [Serializable]
    [SpecialName]
    public class UnsafeTypeCastType : LeftRecursiveExp {
      internal readonly Tuple<Tuple<Position, Position>, TyExpr> item;
      internal UnsafeTypeCastType(Tuple<Tuple<Position, Position>, TyExpr> item) : base(4) { this.item = item; }
      [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
      public Tuple<Tuple<Position, Position>, TyExpr> Item { get { return item; } }
    }

    /// <summary>
    /// Returns the payload of any case as an object, so the Equals overloads can compare payloads
    /// without a switch. The default branch covers tag 0, CallArgs.
    /// </summary>
    private static object ItemOf(LeftRecursiveExp u) {
      switch (u._tag) {
        case 1: return ((ArrayIndex)u).item;
        case 2: return ((TypeConstraintType)u).item;
        case 3: return ((FieldAccessName)u).item;
        case 4: return ((UnsafeTypeCastType)u).item;
        default: return ((CallArgs)u).item;
      }
    }

    /// <summary>
    /// Formats the value with F#'s %+A structured printer.
    /// </summary>
    public override string ToString() {
      return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<LeftRecursiveExp, string>, Unit, string, string, LeftRecursiveExp>("%+A")).Invoke(this);
    }

    /// <summary>
    /// A null argument sorts before any value, so 1 is returned. Values of different cases are
    /// ordered by tag: comparing ArrayIndex (1) with FieldAccessName (3) returns -2. Only values of
    /// the same case reach ada.
    /// </summary>
    public int CompareTo(LeftRecursiveExp obj) {
      if (obj == null) {
        return 1;
      }
      if (_tag != obj._tag) {
        return _tag - obj._tag;
      }
      return ada(this, obj, null);
    }

    /// <summary>
    /// A null argument passes the cast and gets 1. A non-null argument of another type makes the
    /// cast throw.
    /// </summary>
    public int CompareTo(object obj) {
      return CompareTo((LeftRecursiveExp)obj);
    }

    /// <summary>
    /// Works the same as CompareTo(LeftRecursiveExp), but passes the caller's comparer on to adb.
    /// </summary>
    public int CompareTo(object obj, IComparer comp) {
      LeftRecursiveExp other = (LeftRecursiveExp)obj;
      if (other == null) {
        return 1;
      }
      if (_tag != other._tag) {
        return _tag - other._tag;
      }
      return adb(comp, this, other, null);
    }

    /// <summary>
    /// The hash comes from adc with the given comparer, so it mixes the case tag, the range and the
    /// payload.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp) {
      return this == null ? 0 : adc(comp, this, null);
    }

    /// <summary>
    /// Uses F#'s generic equality comparer, so the default hash matches Equals(LeftRecursiveExp).
    /// </summary>
    public sealed override int GetHashCode() {
      return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>
    /// Two values are equal only when the tags match and the payload tuples are equal under comp. A
    /// value that is not a LeftRecursiveExp, null included, gives false.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp) {
      return obj is LeftRecursiveExp other && _tag == other._tag && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<object>(comp, ItemOf(this), ItemOf(other));
    }

    /// <summary>
    /// Compares payloads with F#'s generic equality. The tag check comes first, so payloads of
    /// different cases are never compared.
    /// </summary>
    public bool Equals(LeftRecursiveExp obj) {
      return obj != null && _tag == obj._tag && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<object>(ItemOf(this), ItemOf(obj));
    }

    public sealed override bool Equals(object obj) {
      return obj is LeftRecursiveExp other && Equals(other);
    }
  }

  /// <summary>
  /// This method requires that obj has the same case as this, because both are cast to the case
  /// type, and CompareTo makes sure of that before calling it. Ordering goes by start Position,
  /// then by end Position, then by payload, and the first non-zero result decides. It uses F#'s
  /// generic comparer throughout.
  /// </summary>
  internal static int ada(LeftRecursiveExp @this, LeftRecursiveExp obj, Unit unitVar) {
    switch (@this.Tag) {
      default: {
          IComparer comparer = LanguagePrimitives.GenericComparer;
          // Tag 0, CallArgs. Its argument lists are compared with the list's structural CompareTo,
          // which goes element by element.
          Tuple<Tuple<Position, Position>, FSharpList<Tuple<Tuple<Position, Position>, Expr>>> left = ((LeftRecursiveExp.CallArgs)@this).item;
          Tuple<Tuple<Position, Position>, FSharpList<Tuple<Tuple<Position, Position>, Expr>>> right = ((LeftRecursiveExp.CallArgs)obj).item;
          int result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comparer, left.Item1.Item1, right.Item1.Item1);
          if (result == 0) {
            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comparer, left.Item1.Item2, right.Item1.Item2);
          }
          if (result != 0) {
            return result;
          }
          return left.Item2.CompareTo(right.Item2, comparer);
        }
      case 1: {
          IComparer comparer = LanguagePrimitives.GenericComparer;
          Tuple<Tuple<Position, Position>, Expr> left = ((LeftRecursiveExp.ArrayIndex)@this).item;
          Tuple<Tuple<Position, Position>, Expr> right = ((LeftRecursiveExp.ArrayIndex)obj).item;
          int result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comparer, left.Item1.Item1, right.Item1.Item1);
          if (result == 0) {
            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comparer, left.Item1.Item2, right.Item1.Item2);
          }
          if (result != 0) {
            return result;
          }
          return left.Item2.CompareTo(right.Item2, comparer);
        }
      case 2: {
          IComparer comparer = LanguagePrimitives.GenericComparer;
          Tuple<Tuple<Position, Position>, TyExpr> left = ((LeftRecursiveExp.TypeConstraintType)@this).item;
          Tuple<Tuple<Position, Position>, TyExpr> right = ((LeftRecursiveExp.TypeConstraintType)obj).item;
          int result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comparer, left.Item1.Item1, right.Item1.Item1);
          if (result == 0) {
            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comparer, left.Item1.Item2, right.Item1.Item2);
          }
          if (result != 0) {
            return result;
          }
          return left.Item2.CompareTo(right.Item2, comparer);
        }
      case 3: {
          IComparer comparer = LanguagePrimitives.GenericComparer;
          Tuple<Tuple<Position, Position>, string> left = ((LeftRecursiveExp.FieldAccessName)@this).item;
          Tuple<Tuple<Position, Position>, string> right = ((LeftRecursiveExp.FieldAccessName)obj).item;
          int result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comparer, left.Item1.Item1, right.Item1.Item1);
          if (result == 0) {
            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comparer, left.Item1.Item2, right.Item1.Item2);
          }
          if (result != 0) {
            return result;
          }
          // Field names use ordinal comparison, so uppercase letters sort before lowercase: "Z"
          // (90) comes before "a" (97).
          return string.CompareOrdinal(left.Item2, right.Item2);
        }
      case 4: {
          IComparer comparer = LanguagePrimitives.GenericComparer;
          Tuple<Tuple<Position, Position>, TyExpr> left = ((LeftRecursiveExp.UnsafeTypeCastType)@this).item;
          Tuple<Tuple<Position, Position>, TyExpr> right = ((LeftRecursiveExp.UnsafeTypeCastType)obj).item;
          int result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comparer, left.Item1.Item1, right.Item1.Item1);
          if (result == 0) {
            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comparer, left.Item1.Item2, right.Item1.Item2);
          }
          if (result != 0) {
            return result;
          }
          return left.Item2.CompareTo(right.Item2, comparer);
        }
    }
  }

  /// <summary>
  /// Same ordering and same-case precondition as ada, but the caller's comparer is passed down to
  /// the Positions and the payload instead of F#'s generic comparer.
  /// </summary>
  internal static int adb(IComparer comp, LeftRecursiveExp @this, LeftRecursiveExp objTemp, Unit unitVar) {
    switch (@this.Tag) {
      default: {
          Tuple<Tuple<Position, Position>, FSharpList<Tuple<Tuple<Position, Position>, Expr>>> left = ((LeftRecursiveExp.CallArgs)@this).item;
          Tuple<Tuple<Position, Position>, FSharpList<Tuple<Tuple<Position, Position>, Expr>>> right = ((LeftRecursiveExp.CallArgs)objTemp).item;
          int result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, left.Item1.Item1, right.Item1.Item1);
          if (result == 0) {
            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, left.Item1.Item2, right.Item1.Item2);
          }
          if (result != 0) {
            return result;
          }
          return left.Item2.CompareTo(right.Item2, comp);
        }
      case 1: {
          Tuple<Tuple<Position, Position>, Expr> left = ((LeftRecursiveExp.ArrayIndex)@this).item;
          Tuple<Tuple<Position, Position>, Expr> right = ((LeftRecursiveExp.ArrayIndex)objTemp).item;
          int result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, left.Item1.Item1, right.Item1.Item1);
          if (result == 0) {
            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, left.Item1.Item2, right.Item1.Item2);
          }
          if (result != 0) {
            return result;
          }
          return left.Item2.CompareTo(right.Item2, comp);
        }
      case 2: {
          Tuple<Tuple<Position, Position>, TyExpr> left = ((LeftRecursiveExp.TypeConstraintType)@this).item;
          Tuple<Tuple<Position, Position>, TyExpr> right = ((LeftRecursiveExp.TypeConstraintType)objTemp).item;
          int result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, left.Item1.Item1, right.Item1.Item1);
          if (result == 0) {
            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, left.Item1.Item2, right.Item1.Item2);
          }
          if (result != 0) {
            return result;
          }
          return left.Item2.CompareTo(right.Item2, comp);
        }
      case 3: {
          Tuple<Tuple<Position, Position>, string> left = ((LeftRecursiveExp.FieldAccessName)@this).item;
          Tuple<Tuple<Position, Position>, string> right = ((LeftRecursiveExp.FieldAccessName)objTemp).item;
          int result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, left.Item1.Item1, right.Item1.Item1);
          if (result == 0) {
            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, left.Item1.Item2, right.Item1.Item2);
          }
          if (result != 0) {
            return result;
          }
          return string.CompareOrdinal(left.Item2, right.Item2);
        }
      case 4: {
          Tuple<Tuple<Position, Position>, TyExpr> left = ((LeftRecursiveExp.UnsafeTypeCastType)@this).item;
          Tuple<Tuple<Position, Position>, TyExpr> right = ((LeftRecursiveExp.UnsafeTypeCastType)objTemp).item;
          int result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, left.Item1.Item1, right.Item1.Item1);
          if (result == 0) {
            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Position>(comp, left.Item1.Item2, right.Item1.Item2);
          }
          if (result != 0) {
            return result;
          }
          return left.Item2.CompareTo(right.Item2, comp);
        }
    }
  }

  /// <summary>
  /// The hash is seeded with the tag, which keeps equal payloads of different cases apart. For a
  /// range hashing to h1 and h2 and a payload hashing to p, it computes rangeHash = (h1 * 33) ^ h2.
  /// The result is then -1640531527 + (((rangeHash * 33) ^ p) + (tag &lt;&lt; 6) + (tag &gt;&gt;
  /// 2)). All of this arithmetic wraps around without overflow checks.
  /// </summary>
  internal static int adc(IEqualityComparer comp, LeftRecursiveExp @this, Unit unitVar) {
    int hash = 0;
    switch (@this.Tag) {
      default: {
          Tuple<Tuple<Position, Position>, FSharpList<Tuple<Tuple<Position, Position>, Expr>>> item = ((LeftRecursiveExp.CallArgs)@this).item;
          // Tag 0 adds nothing through the seed term, since (0 << 6) + (0 >> 2) is 0.
          hash = 0;
          int startHash = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, item.Item1.Item1);
          int rangeHash = ((startHash << 5) + startHash) ^ LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, item.Item1.Item2);
          hash = -1640531527 + ((((rangeHash << 5) + rangeHash) ^ item.Item2.GetHashCode(comp)) + ((hash << 6) + (hash >> 2)));
          return hash;
        }
      case 1: {
          Tuple<Tuple<Position, Position>, Expr> item = ((LeftRecursiveExp.ArrayIndex)@this).item;
          hash = 1;
          int startHash = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, item.Item1.Item1);
          int rangeHash = ((startHash << 5) + startHash) ^ LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, item.Item1.Item2);
          hash = -1640531527 + ((((rangeHash << 5) + rangeHash) ^ item.Item2.GetHashCode(comp)) + ((hash << 6) + (hash >> 2)));
          return hash;
        }
      case 2: {
          Tuple<Tuple<Position, Position>, TyExpr> item = ((LeftRecursiveExp.TypeConstraintType)@this).item;
          hash = 2;
          int startHash = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, item.Item1.Item1);
          int rangeHash = ((startHash << 5) + startHash) ^ LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, item.Item1.Item2);
          hash = -1640531527 + ((((rangeHash << 5) + rangeHash) ^ item.Item2.GetHashCode(comp)) + ((hash << 6) + (hash >> 2)));
          return hash;
        }
      case 3: {
          Tuple<Tuple<Position, Position>, string> item = ((LeftRecursiveExp.FieldAccessName)@this).item;
          // For tag 3 the seed term is (3 << 6) + (3 >> 2), which is 192 + 0 = 192.
          hash = 3;
          int startHash = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, item.Item1.Item1);
          int rangeHash = ((startHash << 5) + startHash) ^ LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, item.Item1.Item2);
          int nameHash;
          // A null field name hashes to 0 here rather than throwing. The string's own hash is
          // used, and comp is not applied to it.
          if (item.Item2 != null)
            nameHash = item.Item2.GetHashCode();
          else
            nameHash = 0;
          hash = -1640531527 + ((((rangeHash << 5) + rangeHash) ^ nameHash) + ((hash << 6) + (hash >> 2)));
          return hash;
        }
      case 4: {
          Tuple<Tuple<Position, Position>, TyExpr> item = ((LeftRecursiveExp.UnsafeTypeCastType)@this).item;
          hash = 4;
          int startHash = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, item.Item1.Item1);
          int rangeHash = ((startHash << 5) + startHash) ^ LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, item.Item1.Item2);
          hash = -1640531527 + ((((rangeHash << 5) + rangeHash) ^ item.Item2.GetHashCode(comp)) + ((hash << 6) + (hash >> 2)));
          return hash;
        }
    }
  }
}

namespace j {
  /// <summary>
  /// Holds the comment and whitespace parsers of Parse, each built once.
  /// </summary>
  internal static class qn {
    /// <summary>
    /// Skips "//" and then everything up to and including the next line break, or up to the end of
    /// input.
    /// </summary>
    internal static readonly FSharpFunc<CharStream<Unit>, Reply<Unit>> ais = op_GreaterGreaterDot(skipString<Unit>("//"), skipRestOfLine<Unit>(true));
    internal static readonly FSharpFunc<CharStream<Unit>, Reply<Unit>> ait = op_GreaterGreaterDot(skipString<Unit>("/*"), skipCharsTillString<Unit>("*/", true, int.MaxValue));
    // One whitespace run or one comment; each alternative consumes input when it succeeds.
    private static readonly FSharpFunc<CharStream<Unit>, Reply<Unit>> piece = op_LessBarGreater(op_LessBarGreater(spaces1<Unit>(), ais), ait);
    /// <summary>
    /// Repeats piece until it fails. Each alternative in piece fails without consuming input on a
    /// lone "/", so ws stops in front of it and leaves it for the next parser.
    /// </summary>
    internal static readonly FSharpFunc<CharStream<Unit>, Reply<Unit>> aiu = skipMany(piece);
    /// <summary>
    /// Same loop as aiu, but piece must succeed at least once or the whole parser fails.
    /// </summary>
    internal static readonly FSharpFunc<CharStream<Unit>, Reply<Unit>> aiv = skipMany1(piece);
  }
}
