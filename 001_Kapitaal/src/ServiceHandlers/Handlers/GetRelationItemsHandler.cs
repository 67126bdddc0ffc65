/*
 * Loads the user's relations. The request model gets the value stored under "Token" as its UID,
 * and GET_RELATION returns the list. validate then fills any blank RelationName before the list is
 * wrapped with status OK. Any exception, including one raised inside validate, becomes a
 * BadRequest response with no Result.
 */
using Kapitaal.Models;
using Kapitaal.Service;
using Kapitaal.ViewModels;

namespace Kapitaal.ServiceHandlers.Handlers
{
    public class GetRelationItemsHandler : IRequestHandler<GetRelationItemsRequest, PagedApiResponse<Relation>>
    {
        private readonly API_Manager _apiManager;
        private readonly IStorageService _storage;

        public GetRelationItemsHandler(API_Manager apiManager, IStorageService storageService)
        {
            _apiManager = apiManager;
            _storage = storageService;
        }

        public async Task<PagedApiResponse<Relation>> Handle(GetRelationItemsRequest request, CancellationToken cancellationToken)
        {
            try
            {
                request.Model.UID = _storage.GetValue("Token", "");
                var response = await _apiManager.GET_RELATION(request.Model);

                // The names are filled in before wrapping, so the caller only ever sees the
                // completed display names.
                validate(response);

                return new PagedApiResponse<Relation>
                {
                    Result = response,
                    Status = System.Net.HttpStatusCode.OK
                };
            }
            catch (Exception e)
            {
                return new PagedApiResponse<Relation> { Status = System.Net.HttpStatusCode.BadRequest };
            }
        }

        /// <summary>
        /// Edits the relations in place and returns nothing, so its changes reach the caller
        /// through the same list objects.
        /// </summary>
        void validate(List<Relation>? data)
        {
            if (data != null)
            {
                var c = data.Count;
            }

            foreach (var item in data)
            {
                if (!string.IsNullOrEmpty(item.RelationName))
                {
                    item.RelationName.Replace(" ", "");
                }

                // 1. relation name
                if (string.IsNullOrEmpty(item.RelationName))
                {
                    // With FirstName "X" and LastName "Y" this gives "X Y". With only LastName
                    // "Y", Join gives " Y" and Trim leaves "Y". With both empty or null the name
                    // stays empty.
                    item.RelationName = string.Join(" ", item.FirstName, item.LastName).Trim();
                }
            }
        }
    }
}
