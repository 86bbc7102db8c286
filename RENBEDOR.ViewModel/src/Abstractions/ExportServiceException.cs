/*
 * Declares an exception type that adds nothing to the members it inherits from Exception.
 */
using System;

namespace RENBEDOR.ViewModel.Abstractions;

public class ExportServiceException : Exception
{
}
