/*
 * Builds the client's id-and-name File record from either the OData business object or the REST
 * model.
 */
using TELRIREX.ZalveRel.ODataApi.BusinessObjects;
using System;

namespace TELRIREX.ZalveRel.Client.ViewModels;

public record File(Guid Id, string Name)
{
	public static File Create(ODataApi.BusinessObjects.File file)
	{
		return new File(file.Id, file.Name);
	}

	public static File Create(RestApi.Models.File file)
	{
		return new File(file.Id, file.Name);
	}
}
