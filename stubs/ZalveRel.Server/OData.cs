// Stands in for the product's OData API (not in the repository and not to be had): the PersonaBuilder and File
// sets at /api/odata that 002's persona builder uses through 005's container (shared/notes/part-005.md §3.2).
using System.Security.Claims;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.OData.Deltas;
using Microsoft.AspNetCore.OData.Formatter;
using Microsoft.AspNetCore.OData.Query;
using Microsoft.AspNetCore.OData.Results;
using Microsoft.AspNetCore.OData.Routing.Controllers;
using Microsoft.OData.Edm;
using Microsoft.OData.ModelBuilder;

namespace ZalveRel.Server;

public static class ODataModel
{
    public static IEdmModel Build()
    {
        var builder = new ODataConventionModelBuilder { Namespace = "ODataApi.BusinessObjects", ContainerName = "ODataContainer" };
        builder.EntitySet<PersonaBuilder>("PersonaBuilder").EntityType.Action("Publish");
        builder.EntitySet<StoredFile>("File").EntityType.Name = "File";
        builder.EntitySet<StoredPersona>("Persona").EntityType.Name = "Persona";
        builder.EnumType<PersonaBuilderStatus>().Namespace = "ODataApi";
        return builder.GetEdmModel();
    }
}

[Authorize(Program.ApiPolicy)]
public sealed class PersonaBuilderController(Store store) : ODataController
{
    Guid Me => Guid.Parse(User.FindFirstValue("sub")!);

    /// <summary>The key in an entity id such as {service}/File(3fa85f64-…).</summary>
    static Guid? FileKey(Uri link) => Regex.Match(link.ToString(), @"File\(([0-9a-fA-F-]{36})\)") is { Success: true } m ? Guid.Parse(m.Groups[1].Value) : null;

    PersonaBuilder? Mine(Guid key) => store.PersonaBuilders.Find(b => b.Id == key && b.CreatedById == Me);

    /// <summary>A published builder whose content changed shows "unpublished changes" (Published without Private).</summary>
    void Touch(PersonaBuilder builder)
    {
        (builder.LastModifiedById, builder.LastModifiedWhen) = (Me, DateTimeOffset.UtcNow);
        if (builder.Status.HasFlag(PersonaBuilderStatus.Published)) builder.Status = PersonaBuilderStatus.Published;
    }

    [EnableQuery]
    public IQueryable<PersonaBuilder> Get()
    {
        lock (store.Sync) return store.PersonaBuilders.Where(b => b.CreatedById == Me).ToList().AsQueryable();
    }

    [EnableQuery]
    public SingleResult<PersonaBuilder> Get(Guid key)
    {
        lock (store.Sync) return SingleResult.Create(store.PersonaBuilders.Where(b => b.Id == key && b.CreatedById == Me).ToList().AsQueryable());
    }

    public IActionResult Post([FromBody] PersonaBuilder builder)
    {
        if (builder is null) return BadRequest(ModelState);
        var now = DateTimeOffset.UtcNow;
        (builder.Id, builder.Status, builder.Persona, builder.Files) = (Guid.NewGuid(), PersonaBuilderStatus.Draft, null, []);
        (builder.CreatedById, builder.CreatedWhen, builder.LastModifiedById, builder.LastModifiedWhen) = (Me, now, Me, now);
        lock (store.Sync) store.PersonaBuilders.Add(builder);
        return Created(builder);
    }

    public IActionResult Patch(Guid key, [FromBody] Delta<PersonaBuilder> delta)
    {
        lock (store.Sync)
        {
            if (Mine(key) is not { } builder) return NotFound();
            var before = (builder.Name, builder.Description, builder.SystemPrompt);
            foreach (var name in delta.GetChangedPropertyNames().Intersect(["Name", "Description", "SystemPrompt"]))
            {
                delta.TryGetPropertyValue(name, out var value);
                typeof(PersonaBuilder).GetProperty(name)!.SetValue(builder, value as string ?? "");
            }
            if (before != (builder.Name, builder.Description, builder.SystemPrompt)) Touch(builder);
            return Updated(builder);
        }
    }

    /// <summary>Deletes the builder and the persona published from it.</summary>
    public IActionResult Delete(Guid key)
    {
        lock (store.Sync)
        {
            if (Mine(key) is not { } builder) return NotFound();
            store.PersonaBuilders.Remove(builder);
            if (builder.Persona != null) store.Personas.Remove(builder.Persona);
            return NoContent();
        }
    }

    [HttpPost]
    public IActionResult CreateRef(Guid key, string navigationProperty, [FromBody] Uri link)
    {
        lock (store.Sync)
        {
            if (Mine(key) is not { } builder || navigationProperty != "Files") return NotFound();
            if (store.Files.Find(f => f.Id == FileKey(link) && f.OwnerId == Me) is not { } file) return BadRequest("Unknown file.");
            if (!builder.Files.Contains(file))
            {
                builder.Files.Add(file);
                Touch(builder);
            }
            return NoContent();
        }
    }

    /// <summary>DELETE PersonaBuilder(key)/Files(fid)/$ref</summary>
    [HttpDelete]
    public IActionResult DeleteRef(Guid key, Guid relatedKey, string navigationProperty)
    {
        lock (store.Sync)
        {
            if (Mine(key) is not { } builder || navigationProperty != "Files") return NotFound();
            if (builder.Files.RemoveAll(f => f.Id == relatedKey) > 0) Touch(builder);
            return NoContent();
        }
    }

    /// <summary>Makes the builder a persona of its creator's (or updates that persona); the REST persona list then shows it.</summary>
    [HttpPost]
    public IActionResult Publish(Guid key)
    {
        lock (store.Sync)
        {
            if (Mine(key) is not { } builder) return NotFound();
            var now = DateTimeOffset.UtcNow;
            var persona = builder.Persona;
            if (persona is null)
            {
                persona = new StoredPersona { Id = Guid.NewGuid(), CreatedById = Me, CreatedWhen = now, PersonaBuilderId = builder.Id };
                store.Personas.Add(persona);
                builder.Persona = persona;
            }
            (persona.Name, persona.Description, persona.SystemPrompt, persona.Files) = (builder.Name, builder.Description, builder.SystemPrompt, [.. builder.Files]);
            persona.Greeting = $"Hello, I am **{builder.Name}**. {builder.Description.Split('\n')[0]}";
            (persona.LastModifiedById, persona.LastModifiedWhen) = (Me, now);
            builder.Status = PersonaBuilderStatus.Private;
            return NoContent();
        }
    }
}

[Authorize(Program.ApiPolicy)]
public sealed class FileController(Store store) : ODataController
{
    [EnableQuery]
    public IQueryable<StoredFile> Get()
    {
        var me = Guid.Parse(User.FindFirstValue("sub")!);
        lock (store.Sync) return store.Files.Where(f => f.OwnerId == me).ToList().AsQueryable();
    }
}
