/*
 * Models expression and type-expression trees as tagged unions, with structural equality, hashing,
 * ordering and printing done through FSharp.Core's generic comparison helpers. Expr is an abstract
 * base that holds an integer tag. Each case is a nested subclass whose constructor passes its own
 * fixed tag and stores one payload, and the static New methods are how instances get built.
 * Comparison, hashing and equality look at the tag first and then fetch the payload through
 * ItemOf, so values of different cases never reach payload comparison. TyExpr has a single case,
 * keeps its payload directly and has no tag field.
 */
using FParsec;
using Microsoft.FSharp.Core;
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using HashCompare = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare;

#pragma warning disable CS1591

public static partial class Ast
{
  /// <summary>
  /// An expression: one case per expression record, and two leaves, a variable reference and an
  /// integer literal.
  /// </summary>
  [Serializable]
  [CompilationMapping(SourceConstructFlags.SumType)]
  public abstract partial class Expr : IEquatable<Expr>, IStructuralEquatable, IComparable<Expr>, IComparable, IStructuralComparable
  {
    /// <summary>
    /// Written once by the base constructor, from the value 0 to 8 that each nested case passes.
    /// Every Is property, Tag, ItemOf and the compare, hash and equality methods read it.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly int _tag;

    [DebuggerNonUserCode]
    internal Expr(int _tag)
    {
      this._tag = _tag;
    }

    /// <summary>
    /// Each factory returns the nested case with the matching tag. For example, NewVarExp yields an
    /// instance whose IsVarExp is true and whose Tag is 7.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
    public static Expr NewBinaryOpExp(BinaryOpRec item) { return new BinaryOpExp(item); }
    public bool IsBinaryOpExp { get { return _tag == 0; } }

    [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
    public static Expr NewIfElseExp(IfElseRec item) { return new IfElseExp(item); }
    public bool IsIfElseExp { get { return _tag == 1; } }

    [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
    public static Expr NewLetExp(LetRec item) { return new LetExp(item); }
    public bool IsLetExp { get { return _tag == 2; } }

    [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
    public static Expr NewForLoopExp(ForLoopRec item) { return new ForLoopExp(item); }
    public bool IsForLoopExp { get { return _tag == 3; } }

    [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
    public static Expr NewWhileLoopExp(WhileLoopRec item) { return new WhileLoopExp(item); }
    public bool IsWhileLoopExp { get { return _tag == 4; } }

    [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
    public static Expr NewDoWhileLoopExp(DoWhileLoopRec item) { return new DoWhileLoopExp(item); }
    public bool IsDoWhileLoopExp { get { return _tag == 5; } }

    [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
    public static Expr NewCaseExp(CaseRec item) { return new CaseExp(item); }
    public bool IsCaseExp { get { return _tag == 6; } }

    /// <summary>
    /// VarExp and IntExp payloads pair a start and end position with a name or an integer. Because
    /// tuples compare item by item, two such nodes order by span before name or value.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 7)]
    public static Expr NewVarExp(Tuple<Tuple<Position, Position>, string> item) { return new VarExp(item); }
    public bool IsVarExp { get { return _tag == 7; } }

    [CompilationMapping(SourceConstructFlags.UnionCase, 8)]
    public static Expr NewIntExp(Tuple<Tuple<Position, Position>, long> item) { return new IntExp(item); }
    public bool IsIntExp { get { return _tag == 8; } }

    public int Tag { get { return _tag; } }

    [Serializable]
    [SpecialName]
    public class BinaryOpExp : Expr
    {
      internal readonly BinaryOpRec item;
      /// <summary>
      /// The base call fixes this case's tag, and tags 1 to 8 follow the same pattern below. ItemOf
      /// relies on each tag matching its subclass when it casts.
      /// </summary>
      internal BinaryOpExp(BinaryOpRec item) : base(0) { this.item = item; }
      [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
      public BinaryOpRec Item { get { return item; } }
    }

    [Serializable]
    [SpecialName]
    public class IfElseExp : Expr
    {
      internal readonly IfElseRec item;
      internal IfElseExp(IfElseRec item) : base(1) { this.item = item; }
      [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
      public IfElseRec Item { get { return item; } }
    }

    [Serializable]
    [SpecialName]
    public class LetExp : Expr
    {
      internal readonly LetRec item;
      internal LetExp(LetRec item) : base(2) { this.item = item; }
      [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
      public LetRec Item { get { return item; } }
    }

    [Serializable]
    [SpecialName]
    public class ForLoopExp : Expr
    {
      internal readonly ForLoopRec item;
      internal ForLoopExp(ForLoopRec item) : base(3) { this.item = item; }
      [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
      public ForLoopRec Item { get { return item; } }
    }

    [Serializable]
    [SpecialName]
    public class WhileLoopExp : Expr
    {
      internal readonly WhileLoopRec item;
      internal WhileLoopExp(WhileLoopRec item) : base(4) { this.item = item; }
      [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
      public WhileLoopRec Item { get { return item; } }
    }

    [Serializable]
    [SpecialName]
    public class DoWhileLoopExp : Expr
    {
      internal readonly DoWhileLoopRec item;
      internal DoWhileLoopExp(DoWhileLoopRec item) : base(5) { this.item = item; }
      [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
      public DoWhileLoopRec Item { get { return item; } }
    }

    [Serializable]
    [SpecialName]
    public class CaseExp : Expr
    {
      internal readonly CaseRec item;
      internal CaseExp(CaseRec item) : base(6) { this.item = item; }
      [CompilationMapping(SourceConstructFlags.Field, 6, 0)]
      public CaseRec Item { get { return item; } }
    }

    [Serializable]
    [SpecialName]
    public class VarExp : Expr
    {
      internal readonly Tuple<Tuple<Position, Position>, string> item;
      internal VarExp(Tuple<Tuple<Position, Position>, string> item) : base(7) { this.item = item; }
      [CompilationMapping(SourceConstructFlags.Field, 7, 0)]
      public Tuple<Tuple<Position, Position>, string> Item { get { return item; } }
    }

    [Serializable]
    [SpecialName]
    public class IntExp : Expr
    {
      internal readonly Tuple<Tuple<Position, Position>, long> item;
      internal IntExp(Tuple<Tuple<Position, Position>, long> item) : base(8) { this.item = item; }
      [CompilationMapping(SourceConstructFlags.Field, 8, 0)]
      public Tuple<Tuple<Position, Position>, long> Item { get { return item; } }
    }

    /// <summary>
    /// Returns the payload boxed as object, so one generic comparison call serves all nine payload
    /// types. Tag 0 reaches the default branch and is cast to BinaryOpExp.
    /// </summary>
    private static object ItemOf(Expr u)
    {
      switch (u._tag)
      {
        case 1: return ((IfElseExp)u).item;
        case 2: return ((LetExp)u).item;
        case 3: return ((ForLoopExp)u).item;
        case 4: return ((WhileLoopExp)u).item;
        case 5: return ((DoWhileLoopExp)u).item;
        case 6: return ((CaseExp)u).item;
        case 7: return ((VarExp)u).item;
        case 8: return ((IntExp)u).item;
        default: return ((BinaryOpExp)u).item;
      }
    }

    public override string ToString()
    {
      // The "%+A" structured format writes the case name followed by the payload, so nested
      // records print their case and field names, such as "WhileLoopExp" or "condition".
      return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<Expr, string>, Unit, string, string, Expr>("%+A")).Invoke(this);
    }

    public int CompareTo(Expr obj)
    {
      // Uses the generic comparer, so the result matches CompareTo(object, IComparer) called with
      // that comparer.
      return CompareTo(obj, LanguagePrimitives.GenericComparer);
    }

    public int CompareTo(object obj)
    {
      // A null argument passes the cast and reaches the null check below, which returns 1. An
      // object of another type throws InvalidCastException here.
      return CompareTo((Expr)obj);
    }

    /// <summary>
    /// Orders by case first, then by the payload. A null argument sorts below any instance.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
      Expr other = (Expr)obj;
      if (other == null)
      {
        return 1;
      }
      if (_tag != other._tag)
      {
        // Returns the raw tag difference rather than its sign, so callers may test only the sign:
        // a BinaryOpExp (tag 0) against an IntExp (tag 8) gives -8. With tags 0 to 8 the
        // subtraction cannot overflow.
        return _tag - other._tag;
      }
      // Reached only when the cases match, so ItemOf yields payloads of the same type, which the
      // comparer orders field by field.
      return HashCompare.GenericComparisonWithComparerIntrinsic<object>(comp, ItemOf(this), ItemOf(other));
    }

    public int GetHashCode(IEqualityComparer comp)
    {
      // Mixes in the tag so that equal payloads under different cases usually hash apart. For tag
      // 7, (7 << 6) + (7 >> 2) = 448 + 1 = 449 is added to the payload hash before the fixed
      // constant.
      return -1640531527 + (HashCompare.GenericHashWithComparerIntrinsic<object>(comp, ItemOf(this)) + ((_tag << 6) + (_tag >> 2)));
    }

    public sealed override int GetHashCode()
    {
      // Sealed, so every case hashes the same way Equals compares, and equal values always get
      // equal hashes.
      return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    public bool Equals(object obj, IEqualityComparer comp)
    {
      // A null or non-Expr argument yields false without throwing, unlike the compare overloads,
      // which cast.
      return obj is Expr other && _tag == other._tag && HashCompare.GenericEqualityWithComparerIntrinsic<object>(comp, ItemOf(this), ItemOf(other));
    }

    public bool Equals(Expr obj)
    {
      // The ER equality intrinsic treats a NaN float as equal to itself, so a node holding NaN
      // still equals an identical node. The comparer overload above follows whatever semantics its
      // comparer has.
      return obj != null && _tag == obj._tag && HashCompare.GenericEqualityERIntrinsic<object>(ItemOf(this), ItemOf(obj));
    }

    public sealed override bool Equals(object obj)
    {
      return obj is Expr other && Equals(other);
    }
  }

  /// <summary>
  /// A type expression: a named type.
  /// </summary>
  [Serializable]
  [CompilationMapping(SourceConstructFlags.SumType)]
  public sealed partial class TyExpr : IEquatable<TyExpr>, IStructuralEquatable, IComparable<TyExpr>, IComparable, IStructuralComparable
  {
    internal readonly Tuple<Tuple<Position, Position>, string> item;

    [DebuggerNonUserCode]
    internal TyExpr(Tuple<Tuple<Position, Position>, string> item)
    {
      this.item = item;
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
    public static TyExpr NewTyName(Tuple<Tuple<Position, Position>, string> item) { return new TyExpr(item); }

    [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
    public Tuple<Tuple<Position, Position>, string> Item { get { return item; } }

    /// <summary>
    /// Always 0, since TyExpr has one case and stores no tag.
    /// </summary>
    public int Tag { get { return 0; } }

    public override string ToString()
    {
      return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<TyExpr, string>, Unit, string, string, TyExpr>("%+A")).Invoke(this);
    }

    public int CompareTo(TyExpr obj)
    {
      return CompareTo(obj, LanguagePrimitives.GenericComparer);
    }

    public int CompareTo(object obj)
    {
      return CompareTo((TyExpr)obj);
    }

    public int CompareTo(object obj, IComparer comp)
    {
      TyExpr other = (TyExpr)obj;
      if (other == null)
      {
        return 1;
      }
      // With a single case there is no tag step: the span decides first, then the name.
      return HashCompare.GenericComparisonWithComparerIntrinsic(comp, item, other.item);
    }

    public int GetHashCode(IEqualityComparer comp)
    {
      // Unlike Expr, no tag term is mixed in, so the hash depends only on the span and name.
      return -1640531527 + HashCompare.GenericHashWithComparerIntrinsic(comp, item);
    }

    public override int GetHashCode()
    {
      return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    public bool Equals(object obj, IEqualityComparer comp)
    {
      return obj is TyExpr other && HashCompare.GenericEqualityWithComparerIntrinsic(comp, item, other.item);
    }

    public bool Equals(TyExpr obj)
    {
      return obj != null && HashCompare.GenericEqualityERIntrinsic(item, obj.item);
    }

    public override bool Equals(object obj)
    {
      return obj is TyExpr other && Equals(other);
    }
  }
}
