using System;
using FParsec;

/// <summary>
/// Builds the (start, end) spans that every tree payload carries, on one line of a nameless
/// stream, so a test can write At(0, 1, value).
/// </summary>
internal static class Spans
{
  internal static Tuple<Position, Position> Span(long start, long end)
  {
    return Tuple.Create(new Position("", start, 1, start + 1), new Position("", end, 1, end + 1));
  }

  internal static Tuple<Tuple<Position, Position>, T> At<T>(long start, long end, T value)
  {
    return Tuple.Create(Span(start, end), value);
  }
}
