#pragma warning disable 1591

namespace Ixrerex.Droid {
	
	
	/// <summary>
	///  Vanilla Android resource class that is a copy of the generated Resource partial class from MonoAndroid
	///  Library referenced by the Ixrerex.Droid.RefitInternalGenerated.InterfaceStubGenerator class
	///  to access static resource members at runtime (See http://github.com/reactiveui/refit issues 141 and 579) 
	/// </summary>
    public static partial class Resource
    {
	}
}

namespace Ixrerex.Droid.RefitInternalGenerated {
    
    
    /// <summary>
    ///  Annotation added to vanilla Android resource class to prevent linker from removing it 
    /// (See http://github.com/reactiveui/refit issues 141 and 579) 
    /// </summary>
	[global::System.AttributeUsageAttribute(System.AttributeTargets.Class | System.AttributeTargets.Struct | System.AttributeTargets.Enum | System.AttributeTargets.Constructor | System.AttributeTargets.Method | System.AttributeTargets.Property | System.AttributeTargets.Field | System.AttributeTargets.Event | System.AttributeTargets.Interface | System.AttributeTargets.Delegate)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    internal sealed class PreserveAttribute : global::System.Attribute {
        public bool AllMembers;
        public bool Conditional;
    }
}
#pragma warning restore 1591
