/*
 * Defines the operator cases of the language's syntax tree, and a record for an assignment into
 * one element of an array. BinaryOps and UnaryOps are closed sets of shared instances, one per
 * case, each told apart only by an integer tag. Their equality, ordering and hashing therefore
 * reduce to comparing or returning that tag. ArrayMutationRec pairs an assignable target with an
 * index expression, each carried with a pair of Position values. It compares and hashes field by
 * field, passing the LeftAssign and Expr parts to their own CompareTo and GetHashCode and the
 * positions to FSharp.Core generic comparison.
 */
using FParsec;
using Microsoft.FSharp.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

public static partial class Ast
{
  /// <summary>
  /// The binary operations of the language, including comparison, normal maths
  /// stuff, and so on.
  /// </summary>
  [Serializable]
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  [DebuggerDisplay("{__DebugDisplay(),nq}")]
  [CompilationMapping(SourceConstructFlags.SumType)]
  public sealed partial class BinaryOps : IEquatable<BinaryOps>, IStructuralEquatable, IComparable<BinaryOps>, IComparable, IStructuralComparable
  {
    /// <summary>
    /// Case number from 0 to 18, set once by the constructor. Every Is property, comparison,
    /// equality test and hash reads only this value.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly int _tag;

    /// <summary>
    /// One shared instance per case, created when the type initialises. The tag numbers, from Add
    /// at 0 to Pipe at 18, are also the sort order that CompareTo produces.
    /// </summary>
    internal static readonly BinaryOps _unique_Add = new BinaryOps(0);
    internal static readonly BinaryOps _unique_Subtract = new BinaryOps(1);
    internal static readonly BinaryOps _unique_Multiply = new BinaryOps(2);
    internal static readonly BinaryOps _unique_Divide = new BinaryOps(3);
    internal static readonly BinaryOps _unique_Modulo = new BinaryOps(4);
    internal static readonly BinaryOps _unique_BitwiseOr = new BinaryOps(5);
    internal static readonly BinaryOps _unique_BitwiseAnd = new BinaryOps(6);
    internal static readonly BinaryOps _unique_BitwiseXor = new BinaryOps(7);
    internal static readonly BinaryOps _unique_LogicalOr = new BinaryOps(8);
    internal static readonly BinaryOps _unique_LogicalAnd = new BinaryOps(9);
    internal static readonly BinaryOps _unique_Equal = new BinaryOps(10);
    internal static readonly BinaryOps _unique_NotEqual = new BinaryOps(11);
    internal static readonly BinaryOps _unique_GreaterOrEqual = new BinaryOps(12);
    internal static readonly BinaryOps _unique_LessOrEqual = new BinaryOps(13);
    internal static readonly BinaryOps _unique_Greater = new BinaryOps(14);
    internal static readonly BinaryOps _unique_Less = new BinaryOps(15);
    internal static readonly BinaryOps _unique_BitshiftLeft = new BinaryOps(16);
    internal static readonly BinaryOps _unique_BitshiftRight = new BinaryOps(17);
    internal static readonly BinaryOps _unique_Pipe = new BinaryOps(18);

    /// <summary>
    /// Internal, so outside the assembly cases come only from the static properties. An instance
    /// made with a tag outside 0 to 18 reports false from every Is property.
    /// </summary>
    [DebuggerNonUserCode]
    internal BinaryOps(int _tag)
    {
      this._tag = _tag;
    }

    /// <summary>
    /// Each case property returns its cached instance. The UnionCase attribute number matches the
    /// tag given to that instance.
    /// </summary>
    public static BinaryOps Add
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
      get => _unique_Add;
    }

    /// <summary>
    /// Each Is property compares Tag with one case number, not references. For example, IsAdd is
    /// true exactly when Tag is 0.
    /// </summary>
    public bool IsAdd => Tag == 0;

    public static BinaryOps Subtract
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
      get => _unique_Subtract;
    }

    public bool IsSubtract => Tag == 1;

    public static BinaryOps Multiply
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
      get => _unique_Multiply;
    }

    public bool IsMultiply => Tag == 2;

    public static BinaryOps Divide
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
      get => _unique_Divide;
    }

    public bool IsDivide => Tag == 3;

    public static BinaryOps Modulo
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
      get => _unique_Modulo;
    }

    public bool IsModulo => Tag == 4;

    public static BinaryOps BitwiseOr
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
      get => _unique_BitwiseOr;
    }

    public bool IsBitwiseOr => Tag == 5;

    public static BinaryOps BitwiseAnd
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
      get => _unique_BitwiseAnd;
    }

    public bool IsBitwiseAnd => Tag == 6;

    public static BinaryOps BitwiseXor
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 7)]
      get => _unique_BitwiseXor;
    }

    public bool IsBitwiseXor => Tag == 7;

    public static BinaryOps LogicalOr
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 8)]
      get => _unique_LogicalOr;
    }

    public bool IsLogicalOr => Tag == 8;

    public static BinaryOps LogicalAnd
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 9)]
      get => _unique_LogicalAnd;
    }

    public bool IsLogicalAnd => Tag == 9;

    public static BinaryOps Equal
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 10)]
      get => _unique_Equal;
    }

    public bool IsEqual => Tag == 10;

    public static BinaryOps NotEqual
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 11)]
      get => _unique_NotEqual;
    }

    public bool IsNotEqual => Tag == 11;

    public static BinaryOps GreaterOrEqual
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 12)]
      get => _unique_GreaterOrEqual;
    }

    public bool IsGreaterOrEqual => Tag == 12;

    public static BinaryOps LessOrEqual
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 13)]
      get => _unique_LessOrEqual;
    }

    /// <summary>
    /// Same tag test as the other Is properties; 13 is the number LessOrEqual was built with.
    /// </summary>
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsLessOrEqual
    {
      [DebuggerNonUserCode]
      get
      {
        return Tag == 13;
      }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static BinaryOps Greater
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 14)]
      get
      {
        return _unique_Greater;
      }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsGreater
    {
      [DebuggerNonUserCode]
      get
      {
        return Tag == 14;
      }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static BinaryOps Less
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 15)]
      get
      {
        return _unique_Less;
      }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsLess
    {
      [DebuggerNonUserCode]
      get
      {
        return Tag == 15;
      }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static BinaryOps BitshiftLeft
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 16)]
      get
      {
        return _unique_BitshiftLeft;
      }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsBitshiftLeft
    {
      [DebuggerNonUserCode]
      get
      {
        return Tag == 16;
      }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static BinaryOps BitshiftRight
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 17)]
      get
      {
        return _unique_BitshiftRight;
      }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsBitshiftRight
    {
      [DebuggerNonUserCode]
      get
      {
        return Tag == 17;
      }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static BinaryOps Pipe
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 18)]
      get
      {
        return _unique_Pipe;
      }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsPipe
    {
      [DebuggerNonUserCode]
      get
      {
        return Tag == 18;
      }
    }

    /// <summary>
    /// Public read of _tag. Code that switches over operators can use it instead of the Is
    /// properties, with 0 meaning Add and 18 meaning Pipe.
    /// </summary>
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public int Tag
    {
      [DebuggerNonUserCode]
      get
      {
        return _tag;
      }
    }

    /// <summary>
    /// Reached through the DebuggerDisplay attribute on the class; its nq specifier shows the
    /// returned text without quotes. Formatting is FSharp.Core structured printing with the %+0.8A
    /// format.
    /// </summary>
    [SpecialName]
    [DebuggerNonUserCode]
    internal object __DebugDisplay()
    {
      return ExtraTopLevelOperators.PrintFormatToString(
        new PrintfFormat<FSharpFunc<BinaryOps, string>,
        Unit,
        string,
        string>("%+0.8A")).Invoke(this);
    }

    /// <summary>
    /// Uses FSharp.Core %+A printing. For a case that carries no fields, this prints the case name,
    /// such as Add.
    /// </summary>
    public override string ToString()
    {
      return ExtraTopLevelOperators.PrintFormatToString(
        new PrintfFormat<FSharpFunc<BinaryOps, string>,
        Unit,
        string,
        string,
        BinaryOps>("%+A")).Invoke(this);
    }

    /// <summary>
    /// Orders by tag difference, so only the sign should be relied on. Add (0) against Multiply (2)
    /// gives -2, and Pipe (18) against Add gives 18. A non-null argument is never less than null: a
    /// null obj yields 1.
    /// </summary>
    public int CompareTo(BinaryOps obj)
    {
      if (this != null)
      {
        if (obj != null)
        {
          int tag = _tag;
          int tag2 = obj._tag;
          if (tag == tag2)
          {
            return 0;
          }
          return tag - tag2;
        }
        return 1;
      }
      if (obj != null)
      {
        return -1;
      }
      return 0;
    }

    /// <summary>
    /// The cast throws InvalidCastException when obj is another type. A null obj casts to null and
    /// falls into the typed overload's null handling.
    /// </summary>
    public int CompareTo(object obj)
    {
      return CompareTo((BinaryOps)obj);
    }

    /// <summary>
    /// The comparer is never consulted, because cases carry no fields. The result is the same tag
    /// difference as CompareTo(BinaryOps).
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
      BinaryOps binaryOps = (BinaryOps)obj;
      if (this != null)
      {
        if ((BinaryOps)obj != null)
        {
          int tag = _tag;
          int tag2 = binaryOps._tag;
          if (tag == tag2)
          {
            return 0;
          }
          return tag - tag2;
        }
        return 1;
      }
      if ((BinaryOps)obj != null)
      {
        return -1;
      }
      return 0;
    }

    /// <summary>
    /// The hash is the tag itself, so the cases hash to 0 through 18 whatever comparer is passed.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
      if (this != null)
      {
        return _tag;
      }
      return 0;
    }

    /// <summary>
    /// Goes through the structural overload with the FSharp.Core generic comparer, so both hash
    /// paths give the same value.
    /// </summary>
    public sealed override int GetHashCode()
    {
      return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>
    /// Any obj that is not a BinaryOps, null included, is unequal. Otherwise only the tags are
    /// compared and the comparer is unused.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp)
    {
      if (this != null)
      {
        if (obj is BinaryOps binaryOps)
        {
          int tag = _tag;
          int tag2 = binaryOps._tag;
          return tag == tag2;
        }
        return false;
      }
      if (obj != null)
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Tag equality rather than reference equality. Two distinct instances made with tag 3 are
    /// equal, and both equal Divide.
    /// </summary>
    public bool Equals(BinaryOps obj)
    {
      if (this != null)
      {
        if (obj != null)
        {
          int tag = _tag;
          int tag2 = obj._tag;
          return tag == tag2;
        }
        return false;
      }
      if (obj != null)
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Returns false for null and for other types before the typed overload runs.
    /// </summary>
    public sealed override bool Equals(object obj)
    {
      if (obj is BinaryOps other)
      {
        return Equals(other);
      }
      return false;
    }
  }

  /// <summary>
  /// The unary operators of the language, including things like negation.
  /// </summary>
  [Serializable]
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  [DebuggerDisplay("{__DebugDisplay(),nq}")]
  [CompilationMapping(SourceConstructFlags.SumType)]
  public sealed class UnaryOps : IEquatable<UnaryOps>, IStructuralEquatable, IComparable<UnaryOps>, IComparable, IStructuralComparable
  {
    /// <summary>
    /// Case number from 0 to 3. It alone drives the Is properties, comparison, equality and
    /// hashing.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly int _tag;

    /// <summary>
    /// Shared LogicalNot instance, tag 0. The four cached cases run from LogicalNot at 0 to Deref
    /// at 3, and this order is the sort order.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly UnaryOps _unique_LogicalNot = new UnaryOps(0);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly UnaryOps _unique_BitwiseNot = new UnaryOps(1);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly UnaryOps _unique_Negate = new UnaryOps(2);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly UnaryOps _unique_Deref = new UnaryOps(3);

    /// <summary>
    /// Internal, so outside the assembly cases come only from the four static properties.
    /// </summary>
    [DebuggerNonUserCode]
    internal UnaryOps(int _tag)
    {
      this._tag = _tag;
    }

    /// <summary>
    /// Returns the cached instance. The UnionCase number equals the tag it was built with.
    /// </summary>
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static UnaryOps LogicalNot
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
      get
      {
        return _unique_LogicalNot;
      }
    }

    /// <summary>
    /// Compares Tag with the case number. Like the other Is properties here, it is true for exactly
    /// one tag.
    /// </summary>
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsLogicalNot
    {
      [DebuggerNonUserCode]
      get
      {
        return Tag == 0;
      }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static UnaryOps BitwiseNot
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
      get
      {
        return _unique_BitwiseNot;
      }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsBitwiseNot
    {
      [DebuggerNonUserCode]
      get
      {
        return Tag == 1;
      }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static UnaryOps Negate
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
      get
      {
        return _unique_Negate;
      }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsNegate
    {
      [DebuggerNonUserCode]
      get
      {
        return Tag == 2;
      }
    }

    /// <summary>
    /// Last case, tag 3. Any tag above 3 would match none of the Is properties.
    /// </summary>
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static UnaryOps Deref
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
      get
      {
        return _unique_Deref;
      }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsDeref
    {
      [DebuggerNonUserCode]
      get
      {
        return Tag == 3;
      }
    }

    /// <summary>
    /// Public read of _tag, from 0 for LogicalNot to 3 for Deref.
    /// </summary>
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public int Tag
    {
      [DebuggerNonUserCode]
      get
      {
        return _tag;
      }
    }

    /// <summary>
    /// Backs the DebuggerDisplay attribute on the class, using the %+0.8A structured format.
    /// </summary>
    [SpecialName]
    [DebuggerNonUserCode]
    internal object __DebugDisplay()
    {
      return ExtraTopLevelOperators.PrintFormatToString(
        new PrintfFormat<FSharpFunc<UnaryOps, string>,
        Unit,
        string,
        string>("%+0.8A")).Invoke(this);
    }

    /// <summary>
    /// FSharp.Core %+A printing, which gives the case name, such as Negate.
    /// </summary>
    public override string ToString()
    {
      return ExtraTopLevelOperators.PrintFormatToString(
        new PrintfFormat<FSharpFunc<UnaryOps, string>,
        Unit,
        string,
        string,
        UnaryOps>("%+A")).Invoke(this);
    }

    /// <summary>
    /// Orders by tag difference: Negate (2) against LogicalNot (0) gives 2. A non-null value
    /// compared with null gives 1.
    /// </summary>
    public int CompareTo(UnaryOps obj)
    {
      if (this != null)
      {
        if (obj != null)
        {
          int tag = _tag;
          int tag2 = obj._tag;
          if (tag == tag2)
          {
            return 0;
          }
          return tag - tag2;
        }
        return 1;
      }
      if (obj != null)
      {
        return -1;
      }
      return 0;
    }

    /// <summary>
    /// The cast throws InvalidCastException for any type other than UnaryOps or null.
    /// </summary>
    public int CompareTo(object obj)
    {
      return CompareTo((UnaryOps)obj);
    }

    /// <summary>
    /// The comparer is unused, because only tags are compared. Null handling matches the typed
    /// overload.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
      UnaryOps unaryOps = (UnaryOps)obj;
      if (this != null)
      {
        if ((UnaryOps)obj != null)
        {
          int tag = _tag;
          int tag2 = unaryOps._tag;
          if (tag == tag2)
          {
            return 0;
          }
          return tag - tag2;
        }
        return 1;
      }
      if ((UnaryOps)obj != null)
      {
        return -1;
      }
      return 0;
    }

    /// <summary>
    /// The hash is the tag, so the four cases hash to 0 through 3.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
      if (this != null)
      {
        return _tag;
      }
      return 0;
    }

    /// <summary>
    /// Delegates to the structural overload with the FSharp.Core generic comparer, keeping both
    /// hash paths identical.
    /// </summary>
    public sealed override int GetHashCode()
    {
      return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>
    /// Null and objects of other types are unequal. Otherwise the tags decide, and the comparer is
    /// unused.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp)
    {
      if (this != null)
      {
        if (obj is UnaryOps unaryOps)
        {
          int tag = _tag;
          int tag2 = unaryOps._tag;
          return tag == tag2;
        }
        return false;
      }
      if (obj != null)
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Two instances with the same tag are equal even when they are different objects.
    /// </summary>
    public bool Equals(UnaryOps obj)
    {
      if (this != null)
      {
        if (obj != null)
        {
          int tag = _tag;
          int tag2 = obj._tag;
          return tag == tag2;
        }
        return false;
      }
      if (obj != null)
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Rejects null and other types before the typed comparison runs.
    /// </summary>
    public sealed override bool Equals(object obj)
    {
      if (obj is UnaryOps other)
      {
        return Equals(other);
      }
      return false;
    }
  }

  [Serializable]
  [CompilationMapping(SourceConstructFlags.RecordType)]
  public sealed partial class ArrayMutationRec : IEquatable<ArrayMutationRec>, IStructuralEquatable, IComparable<ArrayMutationRec>, IComparable, IStructuralComparable
  {
    /// <summary>
    /// Assignable target paired with its start and end positions. In comparisons the start is
    /// checked before the end, and both before the target itself.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal Tuple<Tuple<Position, Position>, LeftAssign> _array;

    /// <summary>
    /// Index expression with its start and end positions. It is compared only after every part of
    /// the array tuple ties.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal Tuple<Tuple<Position, Position>, Expr> _index;

    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public Tuple<Tuple<Position, Position>, LeftAssign> array => _array;

    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public Tuple<Tuple<Position, Position>, Expr> index => _index;

    /// <summary>
    /// Stores both tuples as given. CompareTo and GetHashCode read Item1 and Item2 of each tuple
    /// and of each position pair, so those parts must be present.
    /// </summary>
    public ArrayMutationRec(Tuple<Tuple<Position, Position>, LeftAssign> array, Tuple<Tuple<Position, Position>, Expr> index)
    {
      _array = array;
      _index = index;
    }

    /// <summary>
    /// FSharp.Core %+A printing, which lays out a record with its field names and nested values.
    /// </summary>
    public override string ToString()
    {
      return ExtraTopLevelOperators.PrintFormatToString(
        new PrintfFormat<FSharpFunc<ArrayMutationRec, string>, Unit, string, string, ArrayMutationRec>("%+A")).Invoke(this);
    }

    /// <summary>
    /// Uses the structural overload with FSharp.Core's generic comparer, so every CompareTo path
    /// follows one ordering.
    /// </summary>
    public int CompareTo(ArrayMutationRec obj)
    {
      return CompareTo((object)obj, LanguagePrimitives.GenericComparer);
    }

    public int CompareTo(object obj)
    {
      return CompareTo((ArrayMutationRec)obj);
    }

    /// <summary>
    /// Lexicographic order over six keys: array start, array end, array target, then index start,
    /// index end, index expression. The first nonzero result is returned. For example, if the array
    /// spans tie but the LeftAssign targets differ, that result is returned and the index is never
    /// examined.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
      ArrayMutationRec other = (ArrayMutationRec)obj;
      if (this != null)
      {
        if (other != null)
        {
          Tuple<Position, Position> span = _array.Item1;
          Tuple<Position, Position> otherSpan = other._array.Item1;
          int result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, span.Item1, otherSpan.Item1);
          if (result == 0)
          {
            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, span.Item2, otherSpan.Item2);
          }
          if (result == 0)
          {
            result = _array.Item2.CompareTo(other._array.Item2, comp);
          }
          if (result != 0)
          {
            return result;
          }

          // Reached only when the array tuple fully ties. It repeats the start-then-end check on
          // the index span before deferring to Expr.CompareTo.
          span = _index.Item1;
          otherSpan = other._index.Item1;
          result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, span.Item1, otherSpan.Item1);
          if (result == 0)
          {
            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, span.Item2, otherSpan.Item2);
          }
          if (result != 0)
          {
            return result;
          }
          return _index.Item2.CompareTo(other._index.Item2, comp);
        }
        return 1;
      }
      if (other != null)
      {
        return -1;
      }
      return 0;
    }

    /// <summary>
    /// Folds the index tuple first and the array tuple second into one accumulator. Within each
    /// tuple, the start hash is multiplied by 33 (shift by 5 plus itself) and xored with the end
    /// hash. That result is multiplied by 33 and xored with the payload's hash, then added to a
    /// fixed offset and to 64 times the accumulator plus the accumulator shifted right by 2.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
      if (this != null)
      {
        int hash = 0;

        // Worked example: a start hash of 1 and an end hash of 0 give a spanHash of 33 ^ 0 = 33.
        // The payload step then xors 1089 with the Expr hash. The accumulator term is 0 here,
        // because hash starts at 0.
        Tuple<Position, Position> span = _index.Item1;
        int startHash = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, span.Item1);
        int spanHash = ((startHash << 5) + startHash) ^ LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, span.Item2);
        hash = -1640531527 + ((((spanHash << 5) + spanHash) ^ _index.Item2.GetHashCode(comp)) + ((hash << 6) + (hash >> 2)));

        // The array tuple is folded second, so its terms are mixed with the accumulator that the
        // index step left.
        span = _array.Item1;
        startHash = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, span.Item1);
        spanHash = ((startHash << 5) + startHash) ^ LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, span.Item2);
        hash = -1640531527 + ((((spanHash << 5) + spanHash) ^ _array.Item2.GetHashCode(comp)) + ((hash << 6) + (hash >> 2)));

        return hash;
      }
      return 0;
    }

    /// <summary>
    /// Same hash as the structural overload called with FSharp.Core's generic equality comparer.
    /// </summary>
    public override int GetHashCode()
    {
      return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>
    /// Compares each whole tuple with the supplied comparer, array before index. It stops at the
    /// first mismatch, and null or another type gives false.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp)
    {
      return obj is ArrayMutationRec other
        && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, _array, other._array)
        && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, _index, other._index);
    }

    /// <summary>
    /// Applies FSharp.Core ER equality to each tuple in turn. The index is skipped when the arrays
    /// differ, and a null argument gives false.
    /// </summary>
    public bool Equals(ArrayMutationRec obj)
    {
      return obj != null
        && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(_array, obj._array)
        && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(_index, obj._index);
    }

    /// <summary>
    /// Null and objects of other types give false; otherwise the typed overload decides.
    /// </summary>
    public override bool Equals(object obj)
    {
      return obj is ArrayMutationRec other && Equals(other);
    }
  }
}
