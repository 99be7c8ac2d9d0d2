using System;
using System.Collections;
using System.Collections.Generic;
using FParsec;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

public static partial class Ast
{
  public abstract partial class Pattern : IEquatable<Pattern>, IStructuralEquatable, IComparable<Pattern>, IComparable, IStructuralComparable
  {
    /// <summary>
    /// Orders by kind first, then by source range (start, then end), then by the node's value. Null
    /// sorts before any pattern.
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
      int thisTag = _tag;
      int otherTag = other._tag;
      if (thisTag != otherTag)
      {
        // Tags are small non-negative kind numbers, so this subtraction cannot overflow. The
        // result is only meaningful by its sign.
        return thisTag - otherTag;
      }
      switch (Tag)
      {
        case 1:
          {
            Tuple<Tuple<Position, Position>, long> left = ((Pattern.MatchIntVal) this).item;
            Tuple<Tuple<Position, Position>, long> right = ((Pattern.MatchIntVal) other).item;
            int rangeOrder = CompareRange(left.Item1, right.Item1, comp);
            if (rangeOrder != 0)
            {
              return rangeOrder;
            }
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
            if (leftValue < rightValue)
            {
              return -1;
            }
            if (leftValue > rightValue)
            {
              return 1;
            }
            // Equal values, including 0.0 and -0.0, give 0. If either value is NaN, none of the
            // three tests hold, so the comparer decides.
            if (leftValue == rightValue)
            {
              return 0;
            }
            return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<double>(comp, leftValue, rightValue);
          }
        case 3:
          return ((Pattern.MatchValCon) this).item.CompareTo((object) ((Pattern.MatchValCon) other).item, comp);
        case 4:
          return ((Pattern.MatchRecCon) this).item.CompareTo((object) ((Pattern.MatchRecCon) other).item, comp);
        case 5:
          // These kinds carry only a range, so the range alone decides their order.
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
            return left.Item2.CompareTo((object) right.Item2, comp);
          }
        case 7:
          return CompareUnitPayload(((Pattern.MatchUnit) this).item, ((Pattern.MatchUnit) other).item, comp);
        case 8:
          return CompareUnitPayload(((Pattern.MatchTrue) this).item, ((Pattern.MatchTrue) other).item, comp);
        case 9:
          return CompareUnitPayload(((Pattern.MatchFalse) this).item, ((Pattern.MatchFalse) other).item, comp);
        // Tag 0 and any tag not listed are treated as MatchVar.
        case 0:
        default:
          return ((Pattern.MatchVar) this).item.CompareTo((object) ((Pattern.MatchVar) other).item, comp);
      }
    }

    /// <summary>
    /// Start position decides first. Ranges with the same start order by end.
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

    private static int CompareUnitPayload(Tuple<Tuple<Position, Position>, Unit> left, Tuple<Tuple<Position, Position>, Unit> right, IComparer comp)
    {
      int rangeOrder = CompareRange(left.Item1, right.Item1, comp);
      if (rangeOrder != 0)
      {
        return rangeOrder;
      }
      // A unit payload holds no value, so both sides pass null.
      return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Unit>(comp, (Unit) null, (Unit) null);
    }

    /// <summary>
    /// Hashes the same parts, in the same order, that CompareTo uses, so patterns that compare
    /// equal hash equally. A null pattern hashes to 0.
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
              // Folds the high 32 bits into the low 32 bits so both halves of the long affect the
              // hash.
              hash = CombineHash(1, HashRange(item.Item1, comp), (int) value ^ (int) (value >> 32));
              break;
            }
          case 2:
            {
              Tuple<Tuple<Position, Position>, double> item = ((Pattern.MatchFloatVal) pattern).item;
              hash = CombineHash(2, HashRange(item.Item1, comp), LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<double>(comp, item.Item2));
              break;
            }
          case 3:
            // This item's own hash already covers its range, so only the tag is mixed in.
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
            hash = CombineItemHash(0, ((Pattern.MatchVar) pattern).item.GetHashCode(comp));
            break;
        }
        return hash;
      }
      return 0;
    }

    private static int HashRange(Tuple<Position, Position> range, IEqualityComparer comp)
    {
      int startHash = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, range.Item1);
      // + binds tighter than ^, so this is (start * 33) ^ end. With start hash 2 and end hash 1
      // the result is 66 ^ 1 = 67. The swapped range gives 33 ^ 2 = 35, so reversed ranges hash
      // differently.
      return (startHash << 5) + startHash ^ LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Position>(comp, range.Item2);
    }

    private static int HashUnitPayload(int tag, Tuple<Tuple<Position, Position>, Unit> item, IEqualityComparer comp)
    {
      return CombineHash(tag, HashRange(item.Item1, comp), LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Unit>(comp, (Unit) null));
    }

    private static int CombineHash(int tag, int rangeHash, int valueHash)
    {
      // The tag term keeps kinds with the same range and value apart. For tag 5 it is 320 + 1 =
      // 321.
      return -1640531527 + (((rangeHash << 5) + rangeHash ^ valueHash) + ((tag << 6) + (tag >> 2)));
    }

    private static int CombineItemHash(int tag, int itemHash)
    {
      return -1640531527 + (itemHash + ((tag << 6) + (tag >> 2)));
    }

    /// <summary>
    /// Uses F# structural equality hashing, so sets and maps keyed by patterns agree with
    /// CompareTo.
    /// </summary>
    public sealed override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);
  }
}
