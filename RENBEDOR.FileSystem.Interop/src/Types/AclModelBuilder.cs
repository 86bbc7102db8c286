/*
 * Turns an IAcl access entry into an IAclModel for display. The raw values go into a new AclModel
 * through its constructor, then each string field is filled from the matching enum's ToString
 * text. Rights and inheritance text are then replaced with readable labels for the cases the code
 * recognises. The inheritance label depends on the inheritance and propagation flags taken
 * together. The builder holds no fields, so calls do not affect each other.
 */
using RENBEDOR.FileSystem.Interop.Abstractions;
using PostSharp.Patterns.Diagnostics;
using System;
using System.Security.AccessControl;

namespace RENBEDOR.FileSystem.Interop.Types
{
    public sealed class AclModelBuilder : IAclModelBuilder
    {
        [Log(AttributePriority = -5)] public IAclModel Build(IAcl acl)
        {
            // A null entry throws here, before any of its members are read.
            if (acl == null)
                throw new ArgumentNullException(nameof(acl));

            AclModel model = new AclModel(
                                acl.AccountName
                              , acl.Type
                              , acl.InheritanceFlags
                              , acl.Rights
                              , acl.AccountType
                              , acl.PropagationFlags
                              );

            // These start as ToString text; for example, ContainerInherit|ObjectInherit becomes
            // "ContainerInherit, ObjectInherit". Only the checks below overwrite that text.
            model.TypeString = acl.Type.ToString();
            model.InheritanceFlagsString = acl.InheritanceFlags.ToString();
            model.Inherited = acl.Inherited;
            model.RightsString = acl.Rights.ToString();
            model.AccountTypeString = acl.AccountType.ToString();

            // Only an exact "FullControl" string is relabelled; any other rights text stays as
            // ToString produced it.
            if (model.RightsString == "FullControl")
                model.RightsString = "Full control";

            // Each branch compares both flag values with ==, so only that exact pair matches. A
            // pair not listed, such as ContainerInherit with NoPropagateInherit, keeps the raw
            // ToString text set earlier. NoPropagateInherit gets the same label as None.
            if (acl.InheritanceFlags == (InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit)
             && acl.PropagationFlags == PropagationFlags.InheritOnly)
                model.InheritanceFlagsString = "Subfolder and files only";
            else if (acl.InheritanceFlags == (InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit)
             && acl.PropagationFlags == PropagationFlags.None)
                model.InheritanceFlagsString = "This folder, subfolders and files";
            else if (acl.InheritanceFlags == (InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit)
             && acl.PropagationFlags == PropagationFlags.NoPropagateInherit)
                model.InheritanceFlagsString = "This folder, subfolders and files";
            else if (acl.InheritanceFlags == InheritanceFlags.ContainerInherit
             && acl.PropagationFlags == PropagationFlags.None)
                model.InheritanceFlagsString = "This folder and subfolders";
            else if (acl.InheritanceFlags == InheritanceFlags.ContainerInherit
             && acl.PropagationFlags == PropagationFlags.InheritOnly)
                model.InheritanceFlagsString = "Subfolders only";
            else if (acl.InheritanceFlags == InheritanceFlags.ObjectInherit
             && acl.PropagationFlags == PropagationFlags.None)
                model.InheritanceFlagsString = "This folder and files";
            else if (acl.InheritanceFlags == InheritanceFlags.ObjectInherit
             && acl.PropagationFlags == PropagationFlags.NoPropagateInherit)
                model.InheritanceFlagsString = "This folder and files";
            else if (acl.InheritanceFlags == InheritanceFlags.None
             && acl.PropagationFlags == PropagationFlags.None)
                model.InheritanceFlagsString = "This folder only";
            else if (acl.InheritanceFlags == InheritanceFlags.ObjectInherit
             && acl.PropagationFlags == PropagationFlags.InheritOnly)
                model.InheritanceFlagsString = "Files only";

            // The model keeps both the raw enum values and their display strings.
            return model;
        }
    }
}
