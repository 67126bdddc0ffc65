/*
 * Declares an empty class with no fields, properties or methods.
 */
namespace Kapitaal.Views.PopUps.NewPopUps;
public class PromptCompaniesPopUp
{
}
