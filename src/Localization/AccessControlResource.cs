/*
 * Empty marker type that keys the module's localization resource.
 */
namespace Zalvotia.Ics.AccessControl.Localization;

public class AccessControlResource;
