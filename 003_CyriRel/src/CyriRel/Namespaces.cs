// namespaces that the app's files name in `using` lines and that hold nothing here
namespace CyriRel.Models { }
namespace CyriRel.Model { }
namespace CyriRel.CSV { }
namespace CyriRel.Classes { }
namespace CyriRel.Common.BTPrinter { }
namespace CyriRel.Common.PrinterCommon { }
namespace CyriRel.Helpers.User { }
namespace CyriRel.ViewModels.POS { }
namespace SYRENIA.Client.Common.DTO { }
namespace SYRENIA.Client.Common.Enums { }
namespace SYRENIA.Client.Common.ViewModels { }
namespace SYRENIA.Client.Common.Models.Entities { }
namespace SYRENIA.Client.Common.Models.API { }
namespace SYRENIA.Client.Common.Models.Security { }
namespace SYRENIA.Client.Common.Model.API.Request { }
namespace SYRENIA.Client.Common.Model.Model_Classes { }
