using System;


#pragma warning disable CS0105

using global::System;
using global::System.Net.Http;
using global::System.Collections.Generic;
using global::System.Threading.Tasks;
using global::Refit;


#pragma warning restore CS0105

namespace Ixrerex.DataSource.RefitInternalGenerated
{
	/// <summary>
	/// Excluded from code coverage, and allowed on nearly every kind of type and member.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
	[global::System.AttributeUsage(AttributeTargets.Class | AttributeTargets.Constructor |AttributeTargets.Delegate | AttributeTargets.Enum | AttributeTargets.Event | AttributeTargets.Field | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Struct)]
	sealed class PreserveAttribute : global::System.Attribute
	{
		
		
		public bool AllMembers;
		
		
		public bool Conditional;
	}
}
