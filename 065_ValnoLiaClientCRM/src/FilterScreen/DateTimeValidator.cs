/*
 * Delegate type for a check that takes a string value and returns whether it passes.
 */
using System;

namespace ValnoLia.Client.CRM.FilterScreen
{
    delegate bool DoValidate(String value);
}
