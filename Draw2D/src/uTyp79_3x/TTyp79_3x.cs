/*
 * Builds a 2D part drawing, centred on the origin, from one row of dimension data. The nested
 * Creator checks a part number and, if it accepts it, constructs the part. TableName and
 * FilterExpression are overrides that give the base class a table and a row filter.
 * MapDimsToProperties copies a row's values from Dims into the fields, and GenerateElements draws
 * from those fields. GenerateElements emits either a side view or a top view depending on
 * viewMode, and form 39 adds extra geometry in both views. Most outlines are computed for the
 * right half only and passed to mirror calls with bPos.x = 0 as the axis.
 */
namespace uTyp79_3x
{
    // Klasse f³r Typ79_3x
    /// <summary>
    /// Lorrivan-Zeichnung (Cad-Part) f³r Typ79_3x generieren
    /// </summary>
    /// <remarks>
    /// Die Position wird immer (X,Y) = (0,0) für den Mittelpunkt festgelegt.
    /// </remarks>
    public class TTyp79_3x : uPart.TPart, Draw2D.IDraw, uPartInterfaces.IPart, Draw2D.IDebug, uIntTyp79_3x.ITyp79_3x
    {
        // Member-Variablen
        // Masse des Teils
        double fA;
        /// <summary>
        /// fL is taken from Parameter1 rather than from the table, and fA is derived from it. Every
        /// other dimension is read from Dims in MapDimsToProperties, so all of them are 0 until
        /// that method has run.
        /// </summary>
        double fL;
        double fW;
        double fU;
        double fS;
        double fB;
        double fD1;
        double fR;
        double fC;
        double fD;
        double fR1;
        double fR2;
        double fKAS1;
        double fUx;
        double fV;
        double fKAS4;
        double fKAS5;
        // extra Typ-Eigenschaften, abgeleitete Werte
	    int fForm;

        /// <summary>
        /// Konstruktor des Teils
        /// </summary>
        /// <param name="PartFactory">Schnittstelle aus AcadBausteine an das Teil übergeben</param>
        /// <param name="Parameter">Leistungsparamater des Teils</param>
        private TTyp79_3x(Draw2D.IPartFactory PartFactory, Draw2D.ICreateParameter Parameter)	
            :base(PartFactory, Parameter)
        {
        }
        
        /// <summary>
        /// Table name handed to the base class; FilterExpression below selects rows from it.
        /// </summary>
        protected override string TableName
        {
            get
            {
                return "Typ793";
            }
        }

        protected override string FilterExpression
        {
            get
            {
                // The en-US culture makes Parameter1 print with a decimal point, so 12.5 gives "L
                // >= 12.5" even under a culture that uses decimal commas. The doubled braces are
                // escaped by string.Format, so the result keeps a literal {0} in the Typ
                // comparison and only the L bound is filled in. Rows are sorted by Typ, then by
                // ascending L.
                return string.Format(System.Globalization.CultureInfo.GetCultureInfo("en-US"),
                    "( (Typ = '{{0}}') and (L >= {0}) ) order by Typ, L",
                    Parameter1);
            }
        }

	    #region IXyzParts
	    /// <summary>
	    /// The properties in this region only return the fields filled by MapDimsToProperties and
	    /// hold no further logic.
	    /// </summary>
	    public double  A
	    {
		    get
		    {
			    return fA;
		    }
	    }

	    public double  L
	    {
		    get
		    {
			    return fL;
		    }
	    }

	    public double  W
	    {
		    get
		    {
			    return fW;
		    }
	    }

	    public double  U
	    {
		    get
		    {
			    return fU;
		    }
	    }

	    public double  S
	    {
		    get
		    {
			    return fS;
		    }
	    }

	    public double  B
	    {
		    get
		    {
			    return fB;
		    }
	    }

	    public double  D1
	    {
		    get
		    {
			    return fD1;
		    }
	    }

	    public double  R
	    {
		    get
		    {
			    return fR;
		    }
	    }

	    public double  C
	    {
		    get
		    {
			    return fC;
		    }
	    }

	    public double  D
	    {
		    get
		    {
			    return fD;
		    }
	    }

	    public double  R1
	    {
		    get
		    {
			    return fR1;
		    }
	    }

	    public double  R2
	    {
		    get
		    {
			    return fR2;
		    }
	    }

	    public double  KAS1
	    {
		    get
		    {
			    return fKAS1;
		    }
	    }

	    public double  Ux
	    {
		    get
		    {
			    return fUx;
		    }
	    }

	    public double  V
	    {
		    get
		    {
			    return fV;
		    }
	    }

	    public double  KAS4
	    {
		    get
		    {
			    return fKAS4;
		    }
	    }

	    public double  KAS5
	    {
		    get
		    {
			    return fKAS5;
		    }
	    }

	    /// <summary>
	    /// Only the value 39 changes what GenerateElements draws; every other value takes the
	    /// common path.
	    /// </summary>
	    public int  Form
	    {
		    get
		    {
			    return fForm;
		    }
	    }
        #endregion

        /// <summary>
        /// Copies the selected dimension row into the fields. L is the requested length Parameter1,
        /// not a table value, and A = 2*W + L, so W = 10 and L = 100 give A = 120. Form is read
        /// from the characters at indices 4 and 5 of the type number. A type number shorter than
        /// six characters, or with non-digits there, makes Substring or Convert.ToInt32 throw.
        /// </summary>
        protected override void MapDimsToProperties()
        {
            // notwendig, da TPart_NEW.Typ noch geschützt ist //
            fTypeNo = Dims["Typ"].AsString;

            // Masse belegen
            fE = Dims['E'].AsFloat;
            fW = Dims['W'].AsFloat;
            fL = Parameter1;
            fA = 2 * fW + fL;
            fU = Dims['U'].AsFloat;
            fS = Dims['S'].AsFloat;
            fB = Dims['B'].AsFloat;
            fD1 = Dims["D1"].AsFloat;
            fE = Dims['E'].AsFloat;
            fR = Dims['R'].AsFloat;
            fC = Dims['C'].AsFloat;
            fD = Dims['D'].AsFloat;
            fR1 = Dims["R1"].AsFloat;
            fR2 = Dims["R2"].AsFloat;
            fKAS1 = Dims["KAS1"].AsFloat;
            fUx = Dims["Ux"].AsFloat;
            fV = Dims['V'].AsFloat;
		    fKAS4 =	Dims["KAS4"].AsFloat;
		    fKAS5 =	Dims["KAS5"].AsFloat;


            // extra Typ-Eigenschaften
		    fForm	= System.Convert.ToInt32(fTypeNo.Substring(4, 2));
        }

        /// <summary>
        /// Calls the base implementation first, then computes points from the dimension fields and
        /// emits lines, arcs and mark points for either the side view or the top view. Coordinates
        /// are relative to bPos = (0,0), and y runs negative into the part, down to -U at the
        /// bottom edge.
        /// </summary>
        protected override void GenerateElements()
        {
            // erst mal die Parameter in der Basisklasse generieren
            base.GenerateElements();

            // jetzt die restlichen Werte generieren
            uTypes.Point2D bPos = new uTypes.Point2D();
            double xKAS1Ux,yKAS1Ux;
            uTypes.Point2D p0 = new uTypes.Point2D();
            uTypes.Point2D p1 = new uTypes.Point2D();
            uTypes.Point2D p2 = new uTypes.Point2D();
            uTypes.Point2D p3 = new uTypes.Point2D();
            uTypes.Point2D p4 = new uTypes.Point2D();
            uTypes.Point2D p5 = new uTypes.Point2D();
            uTypes.Point2D p6 = new uTypes.Point2D();
            uTypes.Point2D p7 = new uTypes.Point2D();
            uTypes.Point2D p8 = new uTypes.Point2D();
            uTypes.Point2D p9 = new uTypes.Point2D();
            uTypes.Point2D p10 = new uTypes.Point2D();
            uTypes.Point2D p11 = new uTypes.Point2D();
            uTypes.Point2D p12 = new uTypes.Point2D();
            uTypes.Point2D p13 = new uTypes.Point2D();
            uTypes.Point2D p14 = new uTypes.Point2D();
            uTypes.Point2D p15 = new uTypes.Point2D();
            uTypes.Point2D p16 = new uTypes.Point2D();
            uTypes.Point2D p17 = new uTypes.Point2D();
            uTypes.Point2D p18 = new uTypes.Point2D();
            uTypes.Point2D p19 = new uTypes.Point2D();
            uTypes.Point2D p50 = new uTypes.Point2D();
            uTypes.Point2D p51 = new uTypes.Point2D();
            uTypes.Point2D p52 = new uTypes.Point2D();
            uTypes.Point2D p53 = new uTypes.Point2D();
            uTypes.Point2D p61 = new uTypes.Point2D();
            uTypes.Point2D p62 = new uTypes.Point2D();
            uTypes.Point2D p71 = new uTypes.Point2D();
            uTypes.Point2D p72 = new uTypes.Point2D();
            uTypes.Point2D pDummy = new uTypes.Point2D();
            uTypes.Point2D pHilf = new uTypes.Point2D();
            uTypes.Point2D ep41 = new uTypes.Point2D();
            uTypes.Point2D ep42 = new uTypes.Point2D();
            uTypes.Point2D epAussen41 = new uTypes.Point2D();
            uTypes.Point2D ep51 = new uTypes.Point2D();
            uTypes.Point2D ep52 = new uTypes.Point2D();
            uTypes.Point2D epAussen51 = new uTypes.Point2D();
            uTypes.Point2D ep41_S = new uTypes.Point2D();
            uTypes.Point2D ep42_S = new uTypes.Point2D();
            uTypes.Point2D epAussen41_S = new uTypes.Point2D();
            uTypes.Point2D ep51_S = new uTypes.Point2D();
            uTypes.Point2D ep52_S = new uTypes.Point2D();
            uTypes.Point2D epAussen51_S = new uTypes.Point2D();
            uTypes.Point2D p0_S = new uTypes.Point2D();
            uTypes.Point2D p1_S = new uTypes.Point2D();
            uTypes.Point2D p2_S = new uTypes.Point2D();
            uTypes.Point2D p3_S = new uTypes.Point2D();
            uTypes.Point2D pBasis = new uTypes.Point2D();


            // Hilfsgrößen berechnen
            xKAS1Ux = fKAS1 + fUx;
            // Both helper values are depths below the top edge y = 0. xKAS1Ux = KAS1 + Ux places
            // the inner lines. yKAS1Ux = (U - V)/2, so U = 80 and V = 20 give 30, which places p0
            // and p1 in the side view.
            yKAS1Ux = (fU - fV) / 2;

            bPos.x = 0;
            bPos.y = 0;

            // Passpunkt generieren
            pBasis.x = 0;
            pBasis.y = 0;
            // pBasis stays at the origin and is the first argument of every AddMarkPoint call in
            // this method.
            AddMarkPoint(pBasis, bPos, "pBasis");


            // das Bauteil generieren
            if (viewMode == Interface2D.Views.Side)
            {
                // Sicht von der Seite			
                p50.x = bPos.x;
                // In the side view, p50 is the centre of the hole arc at depth E on the centre
                // line. The points up to p11 describe the right half of the profile, with x
                // offsets taken from half of B, D and C.
                p50.y = bPos.y - fE;
                p0.x = bPos.x;
                p0.y = bPos.y - yKAS1Ux;
                p1.x = bPos.x + fB / 2 - fKAS4;
                p1.y = bPos.y - yKAS1Ux;
                p2.x = p1.x;
                p2.y = bPos.y;
                p3.x = bPos.x + fB / 2;
                p3.y = p2.y;
                p4.x = p3.x;
                p4.y = p3.y - fKAS1;
                p5.x = p1.x + fKAS5;
                p5.y = p4.y;
                p6.x = p5.x;
                p6.y = bPos.y - fU / 2;
                p7.x = p1.x;
                p7.y = p6.y;
                p8.x = bPos.x + fD / 2;
                p8.y = p4.y;
                p9.x = p8.x;
                p9.y = bPos.y - xKAS1Ux;
                p10.x = bPos.x + fC / 2;
                // p10 sits R below the KAS1 line at half of C. p11 shares its y but takes its x
                // from p6, which is p1.x + KAS5.
                p10.y = bPos.y - fKAS1 - fR;
                p11.x = p6.x;
                p11.y = p10.y;
			
                // For form 39, p12 to p15 are the counterparts of p11, p9 and p8, measured from
                // the bottom edge y = -U. For example, p12.y = -U + KAS1 + R mirrors p11.y = -KAS1
                // - R. For other forms these points keep their initial values and are not drawn.
                if (fForm == 39)
                {
                    p12.x = p11.x;
                    p12.y = bPos.y - fU + fKAS1 + fR;
                    p13.x = p10.x;
                    p13.y = p12.y;
                    p14.x = p9.x;
                    p14.y = bPos.y - fU + xKAS1Ux;
                    p15.x = p14.x;
                    p15.y = bPos.y - fU + fKAS1;
                }
				
                p16.x = bPos.x - fD1 / 2;
                p16.y = p50.y;
                p17.x = bPos.x + fD1 / 2;
                p17.y = p50.y;
                p18.x = p16.x;
                // The hole outline runs from the arc around p50 straight down by 0.75*D1, so D1 =
                // 10 puts p18 and p19 7.5 below p16 and p17.
                p18.y = p50.y - .75 * fD1;
                p19.x = p17.x;
                p19.y = p18.y;
				
                p51.x = bPos.x;
                // The vertical centre line overshoots the part by 20 above y = 0 and below y = -U.
                // The horizontal one through p50 spans D1 to each side.
                p51.y = bPos.y + 20;
                p52.x = bPos.x;
                p52.y = bPos.y - fU - 20;
                p53.x = p50.x - fD1;
                p53.y = p50.y;
                pDummy.x = p50.x + fD1;
                pDummy.y = p50.y;

                // Abrundungen berechnen
                calcUnit.calcUnit.abrunden(p3, p4, p5, p4, fR2, ref pHilf, ref ep41, ref ep42, ref epAussen41);
                calcUnit.calcUnit.abrunden(p6, p5, p4, p5, fR1, ref pHilf, ref ep51, ref ep52, ref epAussen51);

                // Punkte fürs Langloch spiegeln
                calcUnit.calcUnit.GetSpiegelXPunkt(p6, ep41, ref ep41_S);
                calcUnit.calcUnit.GetSpiegelXPunkt(p6, ep42, ref ep42_S);
                calcUnit.calcUnit.GetSpiegelXPunkt(p6, epAussen41, ref epAussen41_S);
                calcUnit.calcUnit.GetSpiegelXPunkt(p6, ep51, ref ep51_S);
                calcUnit.calcUnit.GetSpiegelXPunkt(p6, ep52, ref ep52_S);
                calcUnit.calcUnit.GetSpiegelXPunkt(p6, epAussen51, ref epAussen51_S);
                calcUnit.calcUnit.GetSpiegelXPunkt(p6, p0, ref p0_S);
                calcUnit.calcUnit.GetSpiegelXPunkt(p6, p1, ref p1_S);
                calcUnit.calcUnit.GetSpiegelXPunkt(p6, p2, ref p2_S);
                calcUnit.calcUnit.GetSpiegelXPunkt(p6, p3, ref p3_S);

                // ungespiegelter Formtei0l
                // mittlerer Teil oben
                SetLayerColorLineTyp(Draw2D.LineTypes.FOR_PARTLINES);
                // Every AddMirrorXLine and AddMirrorXArcCenter2Points call gets bPos.x as its axis
                // argument, so only right-hand points are computed here.
                AddMirrorXLine(p0, p1, bPos.x);
                AddMirrorXLine(p0_S, p1_S, bPos.x);
                AddMirrorXLine(p2, p2_S, bPos.x);
                AddMirrorXLine(p2, p3, bPos.x);
                // mittlerer Teil unten		
                AddMirrorXLine(p2_S, p3_S, bPos.x);
                AddMirrorXLine(p3, ep41, bPos.x);
                AddMirrorXLine(p3_S, ep41_S, bPos.x);
				
                // Außenrahmen obere langloch
                AddMirrorXLine(ep42, ep52, bPos.x);
                AddMirrorXLine(ep42_S, ep52_S, bPos.x);
                AddMirrorXLine(ep51, ep51_S, bPos.x);
				
                // The first argument is the centre returned by abrunden. For the _S arcs the end
                // points are passed in swapped order, because the reflection reverses the turning
                // direction.
                AddMirrorXArcCenter2Points(epAussen41, ep42, ep41, bPos.x);
                AddMirrorXArcCenter2Points(epAussen51, ep52, ep51, bPos.x);
                AddMirrorXArcCenter2Points(epAussen41_S, ep41_S, ep42_S, bPos.x);
                AddMirrorXArcCenter2Points(epAussen51_S, ep51_S, ep52_S, bPos.x);

                // Loch
                AddArcCenter2Points(p50, p17, p16);
                AddLine(p16, p18);
                AddLine(p18, p19);
                AddLine(p19, p17);

			
                AddMirrorXLine(p8, p9, bPos.x);
                AddMirrorXLine(p9, p10, bPos.x);
                AddMirrorXLine(p10, p11, bPos.x);
                if (fForm == 39)
                {
                    AddMarkPoint(pBasis, p12, "p12");
                    AddMarkPoint(pBasis, p13, "p13");
                    AddMarkPoint(pBasis, p14, "p14");
                    AddMarkPoint(pBasis, p15, "p15");
                    SetLayerColorLineTyp(Draw2D.LineTypes.FOR_PARTLINES);
                    // p11.y >= p12.y holds when U >= 2*(KAS1 + R). For example, U = 80, KAS1 = 10
                    // and R = 15 give p11.y = -25 and p12.y = -55, so the lower step is drawn in
                    // full. Otherwise the upper and lower steps overlap in height, and the lower
                    // edge ends at the crossing of the sloped lines instead.
                    if (p11.y >= p12.y)
                    {
                        AddMirrorXLine(p12, p13, bPos.x);
                        AddMirrorXLine(p13, p14, bPos.x);
                        AddMirrorXLine(p14, p15, bPos.x);
                    }
                    else
                    {
                        double m1 = 0, n1 = 0, m2 = 0, n2 = 0;
                        uTypes.Point2D pkt1 = new uTypes.Point2D();
						
                        // Schnittpunkt der schrägen Linien berechnen
                        calcUnit.calcUnit.GetGeradenParameter(p10, p9, ref m1, ref n1);
                        calcUnit.calcUnit.GetGeradenParameter(p13, p14, ref m2, ref n2);
                        calcUnit.calcUnit.GetGeradenSchnittPkt(ref pkt1, m1, n1, m2, n2);

                        AddMirrorXLine(p15, p14, bPos.x);
                        AddMirrorXLine(p14, pkt1, bPos.x);
                        AddMarkPoint(pBasis, pkt1, "pSchnittPkt");
                        SetLayerColorLineTyp(Draw2D.LineTypes.FOR_PARTLINES);
                    }
                }

                // Mittenmarkierungen
                SetLayerColorLineTyp(Draw2D.LineTypes.FOR_CENTERLINES);
                AddLine(p51, p52);										// Senkrechte
                AddLine(p53, pDummy);									// Waagerechte

                // die Passpunkte ergänzen
                AddMarkPoint(pBasis, p0, "p0");
                AddMarkPoint(pBasis, p1, "p1");
                AddMarkPoint(pBasis, p2, "p2");
                AddMarkPoint(pBasis, p3, "p3");
                AddMarkPoint(pBasis, p4, "p4");
                AddMarkPoint(pBasis, p5, "p5");
                AddMarkPoint(pBasis, p6, "p6");
                AddMarkPoint(pBasis, p7, "p7");
                AddMarkPoint(pBasis, p8, "p8");
                AddMarkPoint(pBasis, p9, "p9");
                AddMarkPoint(pBasis, p10, "p10");
                AddMarkPoint(pBasis, p11, "p11");

                AddMarkPoint(pBasis, p16, "p16");
                AddMarkPoint(pBasis, p17, "p17");
                AddMarkPoint(pBasis, p18, "p18");
                AddMarkPoint(pBasis, p19, "p19");
                AddMarkPoint(pBasis, p50, "pM1");
                AddMarkPoint(pBasis, p51, "p50");
                AddMarkPoint(pBasis, p52, "p51");
                AddMarkPoint(pBasis, p53, "p52");
                AddMarkPoint(pBasis, pDummy, "p53");

                AddMarkPoint(pBasis, pHilf, "pDummy");

                AddMarkPoint(pBasis, ep41, "p4_1");
                AddMarkPoint(pBasis, ep42, "p4_2");
                AddMarkPoint(pBasis, epAussen41, "p4m");
                AddMarkPoint(pBasis, ep51, "p5_1");
                AddMarkPoint(pBasis, ep52, "p5_2");
                AddMarkPoint(pBasis, epAussen51, "p5m");
                AddMarkPoint(pBasis, ep41_S, "p4_1_S");
                AddMarkPoint(pBasis, ep42_S, "p4_2_S");
                AddMarkPoint(pBasis, epAussen41_S, "p4m_S");
                AddMarkPoint(pBasis, ep51_S, "p5_1_S");
                AddMarkPoint(pBasis, ep52_S, "p5_2_S");
                AddMarkPoint(pBasis, epAussen51_S, "p5m_S");
                AddMarkPoint(pBasis, p0_S, "p0_S");
                AddMarkPoint(pBasis, p1_S, "p1_S");
                AddMarkPoint(pBasis, p2_S, "p2_S");
                AddMarkPoint(pBasis, p3_S, "p3_S");
            }
            else
            {
                // Sicht von oben (Draufsicht)
                p1.x = bPos.x + fA / 2;
                p1.y = bPos.y;
                p2.x = p1.x;
                p2.y = bPos.y - fU;
                p3.x = bPos.x;
                p3.y = p2.y;
                p4.x = bPos.x;
                p4.y = bPos.y - fKAS1;
                p5.x = p1.x;
                p5.y = p4.y;
                p6.x = bPos.x;
                p6.y = p3.y + fKAS1;
                p7.x = p1.x;
                p7.y = p6.y;
                // p8 to p11 form a slot of width S centred at x = L/2, reaching R below the upper
                // KAS1 line. p12–p13 draw a line at depth KAS1 + Ux across the same width.
                p8.x = bPos.x + fL / 2 - fS / 2;
                p8.y = p4.y;
                p9.x = p8.x;
                p9.y = p8.y - fR;
                p10.x = p8.x + fS;
                p10.y = p9.y;
                p11.x = p10.x;
                p11.y = p8.y;
                p12.x = p8.x;
                p12.y = bPos.y - xKAS1Ux;
                p13.x = p11.x;
                p13.y = p12.y;
			
                // Dreiecksmitte
                if (fForm == 39)				// Typ Win79332
                {
                    p14.x = bPos.x - fS / 2;
                    p14.y = p6.y;
                    p15.x = p14.x;
                    p15.y = p14.y + fR;
                    p16.x = p14.x + fS;
                    p16.y = p15.y;
                    p17.x = p16.x;
                    p17.y = p14.y;
                    p18.x = p14.x;
                    p18.y = p3.y + xKAS1Ux;
                    p19.x = p16.x;
                    p19.y = p18.y;
                }
				
                // Mittenmarkierungen
                p50.x = bPos.x;
                p50.y = bPos.y + 20;
                p51.x = bPos.x;
                p51.y = p3.y - 20;
                // The horizontal centre line lies at mid-height -U/2 and overshoots the outline by
                // 20 on each side.
                p52.x = bPos.x - fA / 2 - 20;
                p52.y = bPos.y - fU / 2;
                p53.x = bPos.x + fA / 2 + 20;
                p53.y = p52.y;
                // The vertical centre lines at x = ±L/2 run from KAS1 above the top edge to KAS1
                // below the slot bottom. For example, KAS1 = 10 and R = 15 give p9.y = -25 and
                // p62.y = -35.
                p61.x = bPos.x + fL / 2;
                p61.y = bPos.y + fKAS1;
                p62.x = p61.x;
                p62.y = p9.y - fKAS1;
                p71.x = bPos.x - fL / 2;
                p71.y = p61.y;
                p72.x = p71.x;
                p72.y = p62.y;
			
                // generieren
                SetLayerColorLineTyp(Draw2D.LineTypes.FOR_PARTLINES);
                AddMirrorXLine(bPos, p1, bPos.x);
                AddMirrorXLine(p1, p2, bPos.x);
                AddMirrorXLine(p2, p3, bPos.x);
                AddMirrorXLine(p4, p5, bPos.x);
                AddMirrorXLine(p6, p7, bPos.x);
                AddMirrorXLine(p8, p9, bPos.x);
                AddMirrorXLine(p9, p10, bPos.x);
                AddMirrorXLine(p10, p11, bPos.x);
                AddMirrorXLine(p12, p13, bPos.x);
                if (fForm == 39)
                {
                    AddLine(p14, p15);
                    AddLine(p15, p16);
                    AddLine(p16, p17);
                    AddLine(p18, p19);

                    AddMarkPoint(pBasis, p14, "p14");
                    AddMarkPoint(pBasis, p15, "p15");
                    AddMarkPoint(pBasis, p16, "p16");
                    AddMarkPoint(pBasis, p17, "p17");
                    AddMarkPoint(pBasis, p18, "p18");
                    AddMarkPoint(pBasis, p19, "p19");
                }
				
                // Mittenmarkierungen
                SetLayerColorLineTyp(Draw2D.LineTypes.FOR_CENTERLINES);
                AddLine(p50, p51);
                AddLine(p52, p53);
                AddLine(p61, p62);
                AddLine(p71, p72);

                // Passpunkte einfügen
                AddMarkPoint(pBasis, p1, "p1");
                AddMarkPoint(pBasis, p2, "p2");
                AddMarkPoint(pBasis, p3, "p3");
                AddMarkPoint(pBasis, p4, "p4");
                AddMarkPoint(pBasis, p5, "p5");
                AddMarkPoint(pBasis, p6, "p6");
                AddMarkPoint(pBasis, p7, "p7");
                AddMarkPoint(pBasis, p8, "p8");
                AddMarkPoint(pBasis, p9, "p9");
                AddMarkPoint(pBasis, p10, "p10");
                AddMarkPoint(pBasis, p11, "p11");
                AddMarkPoint(pBasis, p12, "p12");
                AddMarkPoint(pBasis, p13, "p13");

                // Centre line points are published with shifted labels: p50 to p53 as p20 to p23,
                // p61 and p62 as p24 and p25, and p71 and p72 as p26 and p27.
                AddMarkPoint(pBasis, p50, "p20");
                AddMarkPoint(pBasis, p51, "p21");
                AddMarkPoint(pBasis, p52, "p22");
                AddMarkPoint(pBasis, p53, "p23");
                AddMarkPoint(pBasis, p61, "p24");
                AddMarkPoint(pBasis, p62, "p25");
                AddMarkPoint(pBasis, p71, "p26");
                AddMarkPoint(pBasis, p72, "p27");
            }
        }

        /// <summary>
        /// The part constructor is private, so only code inside TTyp79_3x, such as Create here, can
        /// build an instance.
        /// </summary>
        public class Creator : Draw2D.PartCreatorBase, Draw2D.IPartCreatorFromType, Draw2D.IPartCreator
        {
            /// <summary>
            /// A part number shorter than six characters is not accepted. Only forms 34, 39, 84 and
            /// 89 of the 79 range are accepted.
            /// </summary>
            public override bool IsResponsibleFor(string PartNo)
            {
                // The length guard keeps Substring from throwing. A shorter number gets an empty
                // form string, which matches none of the accepted forms.
                string typForm = PartNo.Length >= 6 ? PartNo.Substring(4, 2) : "";
                return PartNo.StartsWith("79") && (typForm == "34" || typForm == "39" || typForm == "84" || typForm == "89");
            }

            public uPartInterfaces.IPart Create(Draw2D.IPartFactory PartFactory, Draw2D.ICreateParameter Parameter)
            {
                // Returns null rather than throwing when Parameter.TypeNo is rejected, so callers
                // must check the result.
                if (!IsResponsibleFor(Parameter.TypeNo)) return null;
                return new uTyp79_3x.TTyp79_3x(PartFactory, Parameter);
            }
        }
    }
}
