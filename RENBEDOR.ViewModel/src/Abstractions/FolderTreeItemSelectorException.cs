/*
 * Declares another exception type with no members beyond those inherited from Exception.
 */
using System;

namespace RENBEDOR.ViewModel.Abstractions;

public class FolderTreeItemSelectorException : Exception
{
}
