/*
 * Draws a type 54 part whose type variant character is '2' by combining two sub parts. In the
 * front view it places the type 42 sub part from the base class at (-Typ42.E, 0), turns it 90
 * degrees and adds it to the elements. In every view it then creates a type 54 part with the
 * variant character changed to '1' and adds that as well. The constructor is private, so instances
 * come only from the nested Creator, which checks the type number first.
 */
#region USING
using System;

using Draw2D;

using uTypes;
using Interface2D;
using uIntTyp54_29;
using uIntTyp54_19;
using uPartInterfaces;
using uTyp54;
#endregion USING

namespace uTyp54_29
{
  public class TTyp54_29 : TTyp54, ITyp54_29
  {
    #region Constructor
    private TTyp54_29(IPartFactory PartFactory, ICreateParameter Parameter) : base(PartFactory, Parameter) { }
    #endregion Constructor

    #region IDraw
    protected override void GenerateElements()
    {
      base.GenerateElements();

      Point2D p0;
      Point2D o;
      Point2D aa;

      p0 = new Point2D();
      p0.x = 0 - Typ42.E;
      p0.y = 0;

      o = new Point2D();
      o.x = 0;
      o.y = 0;
      
      aa = new Point2D();
      aa.x = 100;
      aa.y = -40;
 
      if (viewMode == Interface2D.Views.Front)
      {
        AddMarkPoint(o, p0, "T42Pos");
        Typ42.Position = p0;
        Typ42.Rotation = new Degree(90);
        fElements.Add(Typ42 as IDraw);
      }

      // Copies the type number with the character at TypeVariant replaced by '1'. The child
      // receives this part's view, Origin, Parameter1 and Parameter2, and its Parent is this
      // part's type number.
      string typeNo = fTypeNo.Substring(0, (int)EnumPositions.TypeVariant) + '1'
                      + fTypeNo.Substring((int)EnumPositions.TypeVariant+1);
      ITyp54_19 pTyp54_19 = fPartFactory.CreatePart(new CreateParameter{ 
                                                    TypeNo = typeNo, 
                                                    View = viewMode,
                                                    Position = Origin,
                                                    Parameter1 = Parameter1,
                                                    Parameter2 = Parameter2,
                              Parent = fTypeNo}) as ITyp54_19;
      fElements.Add(pTyp54_19 as IDraw);
     }
    #endregion IDraw

    #region Creator
    new public class Creator : PartCreatorBase, IPartCreatorFromType
    {
      #region IPartCreator
      public override bool IsResponsibleFor(string PartNo)
      {
        if (PartNo.Length < 6)
          return false;
        else
          return PartNo.StartsWith("54")
            && PartNo[(int)EnumPositions.TypeVariant] == '2';
      }

      public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
      {
        if (!IsResponsibleFor(Parameter.TypeNo))
          return null;
        return new TTyp54_29(PartFactory, Parameter);
      }
      #endregion IPartCreator
    }
    #endregion Creator
  }
}
