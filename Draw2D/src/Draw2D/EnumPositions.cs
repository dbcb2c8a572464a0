namespace Draw2D
{
  /// <summary>
  /// Character positions in a six-character part number: "54" + two size digits + variant + form,
  /// e.g. 5406 2 1. The two characters from DimensionCode on name the sub-type ("11", "12", "19").
  /// </summary>
  public enum EnumPositions { TypeVariant = 4, DimensionCode = 4, DimensionConstructionFormCode = 5 }
}
