/*
 * Builds one pattern of each case plus a nested pattern. Checks tags, Is properties, ordering by
 * case then span then value, structural equality and printing. Also covers NaN float payloads and
 * the order of the variable and integer cases.
 */
using System;
using FParsec;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Xunit;
using static Ast;
using static Spans;

public class PatternTests
{
  static Pattern Var(long s, string n) => Pattern.NewMatchVar(new MatchVarRec(At(s, s + 1, n)));

  /// <summary>
  /// Builds a tuple pattern of two parts: a Some constructor pattern wrapping a variable named
  /// inner, and a record pattern R whose field f matches true. All spans are fixed, so two calls
  /// differ only in that variable's name.
  /// </summary>
  static Pattern Nested(string inner)
  {
    var con = Pattern.NewMatchValCon(new MatchValConRec(At(0, 4, "Some"), FSharpOption<Tuple<Tuple<Position, Position>, Pattern>>.Some(At(5, 6, Var(5, inner)))));
    var field = Tuple.Create(At(10, 11, "f"), At(12, 13, Pattern.NewMatchTrue(At(12, 13, (Unit)null))));
    var rec = Pattern.NewMatchRecCon(new MatchRecConRec(At(8, 9, "R"), At(9, 14, ListModule.OfArray(new[] { field }))));
    return Pattern.NewMatchTuple(At(0, 15, ListModule.OfArray(new[] { At(0, 6, con), At(8, 14, rec) })));
  }

  [Fact]
  public void Job10_PatternsBuildCompareEqualAndPrint()
  {
    var u = At(0, 1, (Unit)null);
    // Listed in tag order, so each entry's Tag must equal its index, and only its own Is property
    // may be true.
    Pattern[] all =
    {
      Var(0, "x"), Pattern.NewMatchIntVal(At(0, 1, 1L)), Pattern.NewMatchFloatVal(At(0, 1, 1.5)),
      Pattern.NewMatchValCon(new MatchValConRec(At(0, 1, "C"), FSharpOption<Tuple<Tuple<Position, Position>, Pattern>>.None)),
      Pattern.NewMatchRecCon(new MatchRecConRec(At(0, 1, "R"), At(0, 1, FSharpList<Tuple<Tuple<Tuple<Position, Position>, string>, Tuple<Tuple<Position, Position>, Pattern>>>.Empty))),
      Pattern.NewMatchUnderscore(u), Pattern.NewMatchTuple(At(0, 1, FSharpList<Tuple<Tuple<Position, Position>, Pattern>>.Empty)),
      Pattern.NewMatchUnit(u), Pattern.NewMatchTrue(u), Pattern.NewMatchFalse(u),
    };
    for (int i = 0; i < all.Length; i++)
    {
      Pattern p = all[i];
      Assert.Equal(i, p.Tag);
      bool[] isX = { p.IsMatchVar, p.IsMatchIntVal, p.IsMatchFloatVal, p.IsMatchValCon, p.IsMatchRecCon, p.IsMatchUnderscore, p.IsMatchTuple, p.IsMatchUnit, p.IsMatchTrue, p.IsMatchFalse };
      for (int j = 0; j < isX.Length; j++) Assert.Equal(i == j, isX[j]);
      if (i > 0)
      {
        // Neighbours must sort in tag order, whatever their payloads.
        Assert.True(all[i - 1].CompareTo(p) < 0);
        Assert.True(p.CompareTo((object)all[i - 1]) > 0);
      }
    }
    // case before span, span before value
    Assert.True(Var(7, "z").CompareTo(all[1]) < 0);
    // a ends at 1 and b at 2, so a sorts first although 9 is greater than 1. b and c share a span,
    // so their values 1 and 5 decide.
    Pattern a = Pattern.NewMatchIntVal(At(0, 1, 9L)), b = Pattern.NewMatchIntVal(At(0, 2, 1L)), c = Pattern.NewMatchIntVal(At(0, 2, 5L));
    Assert.True(a.CompareTo(b) < 0 && b.CompareTo((object)c) < 0 && c.CompareTo((object)a) > 0);

    Pattern x = Nested("x"), y = Nested("x"), z = Nested("y");
    var eq = LanguagePrimitives.GenericEqualityComparer;
    Assert.True(x.Equals(y) && x.Equals((object)y) && x.Equals(y, eq));
    Assert.Equal(x.GetHashCode(), y.GetHashCode());
    Assert.Equal(0, x.CompareTo(y));
    Assert.False(x.Equals(z) || x.Equals((object)z) || x.Equals(z, eq));
    // The innermost names "x" and "y" alone decide the order.
    Assert.True(x.CompareTo(z) < 0 && z.CompareTo((object)x) > 0);
    string s = x.ToString();
    foreach (string part in new[] { "MatchTuple", "MatchValCon", "\"Some\"", "MatchVar", "\"x\"", "MatchRecCon", "\"R\"", "\"f\"", "MatchTrue" })
      Assert.Contains(part, s);
  }

  [Fact]
  public void NaNFloatAndCaseOrderRules()
  {
    Pattern nan = Pattern.NewMatchFloatVal(At(0, 1, double.NaN));
    // A NaN payload equals an identical NaN node, so equality stays reflexive.
    Assert.True(nan.Equals(Pattern.NewMatchFloatVal(At(0, 1, double.NaN))));
    foreach (double d in new[] { 1.0, -1.0 })
    {
      Pattern n = Pattern.NewMatchFloatVal(At(0, 1, d));
      // Whatever sign the NaN comparison gives, swapping the operands must flip it.
      Assert.Equal(Math.Sign(nan.CompareTo(n)), -Math.Sign(n.CompareTo(nan)));
      Assert.Equal(Math.Sign(nan.CompareTo((object)n)), -Math.Sign(n.CompareTo((object)nan)));
    }
    Pattern v = Var(0, "x"), i = Pattern.NewMatchIntVal(At(0, 1, 0L));
    // With identical spans, the variable case (tag 0) sorts below the integer case (tag 1).
    Assert.True(v.CompareTo(i) < 0 && i.CompareTo(v) > 0);
  }
}
