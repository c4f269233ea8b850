/*
 * Runs the TS concrete beam check on each part of a frame and reports where each part lies and how
 * loaded it is. Calculate casts the frame's Informations to ConcreteBeamResultTs, calculates each
 * under the combinations and keeps them as Results. GetDesignInfos requires those Results and
 * reads them back.
 */
using System;
using ZENTEZO.Structures.DesingCodes.FrameDesignInfos;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.DesingCodes.Ts {
public class ConcreteBeamContainerTs:FrameResultContainerBase {
    public ConcreteBeamContainerTs(Frame frame):base(frame) {
        
    }
	
	public override void Calculate(LoadCombination[] combinations) {
        var results=_frame.Informations.AsParallel().AsOrdered().Select(p=>p as ConcreteBeamResultTs);
        foreach(var r in results){
            r.Calculate(combinations);
        }
        // The query runs again here, but it only casts, so the same calculated objects are kept,
        // in the frame's order.
        this.Results=results.Cast<FrameResultBase>().ToArray();
    }
	
    public override FrameResultBase[] GetResults() {        
       return this.Results;
    }

    public override void GetDesignInfos(out float[] locations, out float[] capacityratios) {
		if(this.Results==null) {
			throw new Exception("Call Calculate method first !");
		}
		var locs=new List<float>();
		var caps=new List<float>();
		
        foreach(var section in this.Results) {
			locs.Add( section.StartPoint);
			switch(((ConcreteBeamResultTs)section).DesignType) {
				case TsLongitudinalDesignType.Pure:
					caps.Add((section as ConcreteBeamResultTs).PureCapacityRatio) ;  break ;
				case TsLongitudinalDesignType.Torsion:
					caps.Add((section as ConcreteBeamResultTs).TorsionCapacityRatio) ; break ;
				case TsLongitudinalDesignType.Shear:
					caps.Add((section as ConcreteBeamResultTs).ShearCapacityRatio) ; break ;
			}
		}
        // All ends follow all starts, so with three parts locations gets six values and
        // capacityratios gets three.
        foreach(var section in this.Results) {
			locs.Add( section.EndPoint);
        }
        locations=locs.ToArray();
        capacityratios=caps.ToArray();
	}
}
}
