/*
 * Holds a section class and two buckling curves in public fields, with no logic of its own.
 */
using SectionDesigner.Design;
using CoreApi.Design;
using CoreApi.Design.SectionClass;
using Designer.Steel.Eurocode;

namespace Designer.Infos;

public class Ec3Data
{
 public SectionClassEc3 SectionClassEc3;
 public BucklingCurveEc BuckCurve2;
 public BucklingCurveEc BuckCurve3;
}
