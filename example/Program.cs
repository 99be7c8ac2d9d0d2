using System;
using FParsec;
using Microsoft.FSharp.Core;
using static Ast;

/// <summary>
/// Reads a source text from the first argument, or from standard input without one, skips leading
/// whitespace and comments, reads one double-quoted string literal, and prints its decoded text and
/// a variable-reference node built from it with its span.
/// </summary>
public static class Program
{
  public static int Main(string[] args)
  {
    string source = args.Length > 0 ? args[0] : Console.In.ReadToEnd();
    FSharpFunc<CharStream<Unit>, Reply<Tuple<Position, string, Position>>> literal = Primitives.op_GreaterGreaterDot(
      Parse.ws,
      Primitives.tuple3(CharParsers.getPosition<Unit>(), Parse.stringLiteral<Unit>('"', false), CharParsers.getPosition<Unit>()));
    CharParsers.ParserResult<Tuple<Position, string, Position>, Unit> result = CharParsers.run(literal, source);
    if (result is CharParsers.ParserResult<Tuple<Position, string, Position>, Unit>.Success success)
    {
      Tuple<Position, string, Position> parsed = success.Item1;
      Console.WriteLine(parsed.Item2);
      Console.WriteLine(Expr.NewVarExp(Tuple.Create(Tuple.Create(parsed.Item1, parsed.Item3), parsed.Item2)));
      return 0;
    }
    Console.Error.WriteLine(((CharParsers.ParserResult<Tuple<Position, string, Position>, Unit>.Failure)result).Item1);
    return 1;
  }
}
