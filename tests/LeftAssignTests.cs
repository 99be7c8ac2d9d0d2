/*
 * Builds four kinds of assignment target: a variable, a module-qualified name, an array element
 * and a field of an array element. Checks their equality, ordering by case then span then payload,
 * their nested printing, and the debugger display each case declares.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using Microsoft.FSharp.Core;
using Xunit;
using static Ast;
using static Spans;

public class LeftAssignTests
{
  /// <summary>
  /// The span's end is the start plus the name's length, so "zz" at 0 spans 0 to 2.
  /// </summary>
  static LeftAssign Var(long s, string n) => LeftAssign.NewVarMutation(At(s, s + n.Length, n));
  static LeftAssign Mod(string m, string n) => LeftAssign.NewModQualifierMutation(At(0, 3, new ModQualifierRec(At(0, 1, m), At(2, 3, n))));
  static LeftAssign Idx(string a, string i) => LeftAssign.NewArrayMutation(new ArrayMutationRec(At(0, 1, Var(0, a)), At(2, 3, Expr.NewVarExp(At(2, 3, i)))));
  static LeftAssign Field(string a, string i) => LeftAssign.NewRecordMutation(new RecordMutationRec(At(0, 4, Idx(a, i)), At(5, 6, "f")));

  /// <summary>
  /// All three equality overloads must report false.
  /// </summary>
  static void Unequal(LeftAssign x, LeftAssign y)
  {
    Assert.False(x.Equals(y) || x.Equals((object)y) || x.Equals(y, LanguagePrimitives.GenericEqualityComparer));
  }

  [Fact]
  public void TargetsBuiltAlikeAreEqualAndHashAlike()
  {
    // Each maker places its string argument in a different slot, so a call with "b" differs from
    // one with "a" only there.
    Func<string, LeftAssign>[] make = { n => Var(0, n), n => Mod("m", n), n => Field(n, "i") };
    foreach (var mk in make)
    {
      LeftAssign x = mk("a"), y = mk("a");
      Assert.True(x.Equals(y) && x.Equals((object)y) && x.Equals(y, LanguagePrimitives.GenericEqualityComparer));
      Assert.Equal(x.GetHashCode(), y.GetHashCode());
      Assert.Equal(0, x.CompareTo(y));
      Unequal(x, mk("b"));
    }
    Unequal(Field("a", "i"), Field("a", "j"));
    Unequal(Var(0, "a"), Mod("m", "a"));
  }

  [Fact]
  public void TargetsOrderByCaseThenSpanThenPayload()
  {
    // The first three pairs expect the case order variable, module-qualified, array element,
    // record field to outrank the payload. The next two expect the span's start, then its end, to
    // outrank the name: Var(0,"b") spans 0 to 1 and sorts below Var(0,"aa") at 0 to 2.
    LeftAssign[][] lowHigh =
    {
      new[] { Var(5, "z"), Mod("m", "a") },
      new[] { Mod("m", "z"), Idx("a", "i") },
      new[] { Idx("z", "z"), Field("a", "i") },
      new[] { Var(0, "zz"), Var(1, "a") },
      new[] { Var(0, "b"), Var(0, "aa") },
      new[] { Var(0, "a"), Var(0, "b") },
      new[] { Mod("m", "a"), Mod("m", "b") },
      new[] { Field("a", "i"), Field("b", "i") },
      new[] { Field("a", "i"), Field("a", "j") },
    };
    foreach (var p in lowHigh)
    {
      LeftAssign lo = p[0], hi = p[1];
      Assert.True(lo.CompareTo(hi) < 0);
      Assert.True(lo.CompareTo((object)hi) < 0);
      Assert.True(lo.CompareTo(hi, LanguagePrimitives.GenericComparer) < 0);
      Assert.True(hi.CompareTo(lo) > 0);
      Assert.True(hi.CompareTo((object)lo) > 0);
      Assert.True(hi.CompareTo(lo, LanguagePrimitives.GenericComparer) > 0);
    }
  }

  [Fact]
  public void ToStringPrintsNestedTarget()
  {
    string s = Field("a", "i").ToString();
    foreach (string part in new[] { "RecordMutation", "ArrayMutation", "VarMutation", "VarExp", "\"a\"", "\"i\"", "\"f\"" })
      Assert.Contains(part, s);
  }

  [Fact]
  public void DebuggerDisplayOfEachCaseNamesAMethodThatPrintsIt()
  {
    foreach (LeftAssign x in new[] { Var(0, "a"), Mod("m", "a"), Idx("a", "i"), Field("a", "i") })
    {
      string shown = x.GetType().GetCustomAttribute<DebuggerDisplayAttribute>().Value;
      // The attribute text must hold one opening character, then a method name ending at '('. That
      // name is looked up among the non-public instance methods and invoked with no arguments. If
      // none exists, m is null, Invoke is skipped, and the null result fails StartsWith.
      MethodInfo m = x.GetType().GetMethod(shown.Substring(1, shown.IndexOf('(') - 1), BindingFlags.Instance | BindingFlags.NonPublic);
      // The method's text must begin with the first word ToString prints, which is the case name,
      // followed by a space.
      Assert.StartsWith(x.ToString().Split()[0] + " ", (string)m?.Invoke(x, null));
    }
  }
}
